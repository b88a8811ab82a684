using System;
using System.Text;

namespace ReportHelpers
{
    /// <summary>The "Custom" function of the reports: an amount in Vietnamese words ("Một trăm hai mươi nghìn đồng").</summary>
    public class DocSo
    {
        private static readonly string[] digits = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] groups = { "", " nghìn", " triệu", " tỷ", " nghìn tỷ", " triệu tỷ" };

        public static string ToVndWords(decimal amount)
        {
            // Math.Round on a decimal rounds halves to even, so 2.5 reads as "Hai đồng" and 0.5 as
            // "Không đồng".
            long number = (long)Math.Round(Math.Abs(amount), 0);
            if (number == 0) return "Không đồng";
            StringBuilder words = new StringBuilder();
            int group = 0;
            bool lower = false;
            while (number > 0)
            {
                int three = (int)(number % 1000);
                number /= 1000;
                if (three > 0)
                {
                    // A group with higher groups before it is read in full: 1,005 gives "một nghìn
                    // không trăm lẻ năm".
                    string text = ReadThree(three, number > 0) + groups[group];
                    // Groups of zero are skipped with their unit, so 1,000,005 reads "một triệu
                    // không trăm lẻ năm".
                    words.Insert(0, text + (lower ? " " : ""));
                    lower = true;
                }
                group++;
            }
            string result = (amount < 0 ? "Âm " : "") + words.ToString().Trim() + " đồng";
            // The result is never empty here, so its first letter can be capitalized.
            return char.ToUpper(result[0]) + result.Substring(1);
        }

        /// <summary>Three digits in words; full tells that higher digits come before them (so "không trăm", "lẻ").</summary>
        private static string ReadThree(int n, bool full)
        {
            int hundreds = n / 100, tens = n / 10 % 10, units = n % 10;
            StringBuilder s = new StringBuilder();
            if (hundreds > 0 || full) s.Append(digits[hundreds] + " trăm");
            if (tens > 1) s.Append(" " + digits[tens] + " mươi");
            else if (tens == 1) s.Append(" mười");
            else if (units > 0 && (hundreds > 0 || full)) s.Append(" lẻ");
            // "lăm" follows any tens (15 is "mười lăm"), while "mốt" and "tư" apply only from
            // twenty up (21 is "hai mươi mốt", but 11 is "mười một").
            if (units == 5 && tens > 0) s.Append(" lăm");
            else if (units == 1 && tens > 1) s.Append(" mốt");
            else if (units == 4 && tens > 1) s.Append(" tư");
            else if (units > 0) s.Append(" " + digits[units]);
            return s.ToString().Trim();
        }
    }
}
