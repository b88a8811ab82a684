// Stand-in for the report engine's value formats (general, number, currency, percent, date, time,
// boolean, custom), written from the project's callers.
using System;
using System.Collections;
using System.Globalization;

namespace FastReport.Format
{
    /// <summary>Turns a value into the text a text object shows.</summary>
    public abstract class FormatBase
    {
        /// <summary>Short name used in FRX files ("Number" for NumberFormat).</summary>
        internal string ShortName => GetType().Name.Replace("Format", "");

        public abstract string FormatValue(object value);

        public FormatBase Clone() => (FormatBase)MemberwiseClone();

        protected static bool IsNumber(object v) =>
            v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;

        /// <summary>Number formatting with locale defaults or the given digits and separators.</summary>
        protected static string FormatNumber(object value, string spec, bool useLocale, int digits, string decSep, string groupSep, NumberFormatInfo baseInfo)
        {
            if (!IsNumber(value)) return Convert.ToString(value);
            var nfi = (NumberFormatInfo)baseInfo.Clone();
            if (!useLocale)
            {
                nfi.NumberDecimalDigits = nfi.CurrencyDecimalDigits = nfi.PercentDecimalDigits = digits;
                nfi.NumberDecimalSeparator = nfi.CurrencyDecimalSeparator = nfi.PercentDecimalSeparator = decSep;
                nfi.NumberGroupSeparator = nfi.CurrencyGroupSeparator = nfi.PercentGroupSeparator = groupSep;
            }
            return ((IFormattable)value).ToString(spec, nfi);
        }
    }

    public class GeneralFormat : FormatBase
    {
        public override string FormatValue(object value) => value == null || value is DBNull ? "" : Convert.ToString(value);
    }

    public class NumberFormat : FormatBase
    {
        public bool UseLocale { get; set; } = true;
        public int DecimalDigits { get; set; } = 2;
        public string DecimalSeparator { get; set; } = ".";
        public string GroupSeparator { get; set; } = ",";

        public override string FormatValue(object value)
        {
            var nfi = CultureInfo.CurrentCulture.NumberFormat;
            return FormatNumber(value, "N" + (UseLocale ? nfi.NumberDecimalDigits : DecimalDigits), UseLocale, DecimalDigits, DecimalSeparator, GroupSeparator, nfi);
        }
    }

    public class CurrencyFormat : FormatBase
    {
        public bool UseLocale { get; set; } = true;
        public int DecimalDigits { get; set; } = 2;
        public string DecimalSeparator { get; set; } = ".";
        public string GroupSeparator { get; set; } = ",";
        public string CurrencySymbol { get; set; } = "$";
        public int PositivePattern { get; set; }
        public int NegativePattern { get; set; }

        public override string FormatValue(object value)
        {
            var nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            if (!UseLocale)
            {
                nfi.CurrencySymbol = CurrencySymbol;
                nfi.CurrencyPositivePattern = PositivePattern;
                nfi.CurrencyNegativePattern = NegativePattern;
            }
            return FormatNumber(value, "C" + (UseLocale ? nfi.CurrencyDecimalDigits : DecimalDigits), UseLocale, DecimalDigits, DecimalSeparator, GroupSeparator, nfi);
        }
    }

    public class PercentFormat : FormatBase
    {
        public bool UseLocale { get; set; } = true;
        public int DecimalDigits { get; set; } = 2;
        public string DecimalSeparator { get; set; } = ".";
        public string GroupSeparator { get; set; } = ",";
        public string PercentSymbol { get; set; } = "%";

        public override string FormatValue(object value)
        {
            var nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            if (!UseLocale) nfi.PercentSymbol = PercentSymbol;
            return FormatNumber(value, "P" + (UseLocale ? nfi.PercentDecimalDigits : DecimalDigits), UseLocale, DecimalDigits, DecimalSeparator, GroupSeparator, nfi);
        }
    }

    public class DateFormat : FormatBase
    {
        public string Format { get; set; } = "d";
        public override string FormatValue(object value) => value is DateTime d ? d.ToString(Format) : Convert.ToString(value);
    }

    public class TimeFormat : FormatBase
    {
        public string Format { get; set; } = "t";

        public override string FormatValue(object value)
        {
            if (value is DateTime d) return d.ToString(Format);
            if (value is TimeSpan t) return new DateTime(t.Ticks).ToString(Format);
            return Convert.ToString(value);
        }
    }

    public class BooleanFormat : FormatBase
    {
        public string TrueText { get; set; } = "True";
        public string FalseText { get; set; } = "False";
        public override string FormatValue(object value) => value is bool b ? (b ? TrueText : FalseText) : Convert.ToString(value);
    }

    /// <summary>A .NET format string such as "#,##0" or "dd/MM/yyyy".</summary>
    public class CustomFormat : FormatBase
    {
        public string Format { get; set; } = "G";

        public override string FormatValue(object value)
        {
            if (value is IFormattable f && !(value is string))
            {
                try { return f.ToString(Format, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value);
        }
    }

    /// <summary>The formats of a text object, one per bracketed expression.</summary>
    public class FormatCollection : CollectionBase
    {
        public FormatBase this[int index] { get => (FormatBase)List[index]; set => List[index] = value; }
        public int Add(FormatBase value) => List.Add(value);
    }
}
