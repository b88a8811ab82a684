using System;
using System.Text;

namespace PrintService
{
    /// <summary>
    /// Reads an amount of money in Vietnamese words (registered as a report function, e.g. 1250000 gives
    /// "Một triệu hai trăm năm mươi nghìn đồng").
    /// </summary>
    public static class DocSo
    {
        private static readonly string[] ChuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] DonVi = { "", " nghìn", " triệu" };

        public static string ToVndWords(decimal number)
        {
            long n = (long)Math.Round(Math.Abs(number), MidpointRounding.AwayFromZero);
            string s = n == 0 ? ChuSo[0] : DocNhom(n, true).Trim();
            if (number <= -0.5m) s = "âm " + s;
            return char.ToUpper(s[0]) + s.Substring(1) + " đồng";
        }

        // Reads n below a billion as triệu / nghìn / units groups; above it, the billions first, then " tỷ".
        private static string DocNhom(long n, bool dauTien)
        {
            if (n >= 1000000000) return DocNhom(n / 1000000000, dauTien) + " tỷ" + (n % 1000000000 > 0 ? DocNhom(n % 1000000000, false) : "");
            long[] nhom = { n / 1000000, n / 1000 % 1000, n % 1000 };
            string s = "";
            for (int i = 0; i < 3; i++)
            {
                if (nhom[i] > 0) s += Doc3(nhom[i], dauTien && s.Length == 0) + DonVi[2 - i];
            }
            return s;
        }

        private static string Doc3(long so, bool dauTien)
        {
            int tram = (int)(so / 100), chuc = (int)(so / 10 % 10), dv = (int)(so % 10);
            var sb = new StringBuilder();
            if (!dauTien || tram > 0) sb.Append(" " + ChuSo[tram] + " trăm");
            if (chuc == 0 && dv > 0 && sb.Length > 0) sb.Append(" linh");
            else if (chuc == 1) sb.Append(" mười");
            else if (chuc > 1) sb.Append(" " + ChuSo[chuc] + " mươi");
            if (dv == 1 && chuc > 1) sb.Append(" mốt");
            else if (dv == 5 && chuc > 0) sb.Append(" lăm");
            else if (dv > 0) sb.Append(" " + ChuSo[dv]);
            return sb.ToString();
        }
    }
}
