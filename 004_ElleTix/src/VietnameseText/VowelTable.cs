using System.Text;
using System.Text.RegularExpressions;

namespace VietnameseText
{
    /// <summary>
    /// The tables the Vietnamese typing converters (VietnameseText.ToneConverter and
    /// SyllableConversion.SyllableConverter) share: their static fields are set from here.
    /// </summary>
    internal static class VowelTable
    {
        /// <summary>
        /// The vowel columns: the mark keys move inside the groups â a ă (0–2, key 6 hat, 8
        /// breve), ê e (3–4), ô o ơ (6–8, key 7 horn) and u ư (9–10); i (5) and y (11) take tones
        /// only. Columns 12–23 are the upper case letters.
        /// </summary>
        const string Vowels = "âaăêeiôoơuưy";

        /// <summary>The combining marks of the tones 1 sắc, 2 huyền, 3 hỏi, 4 ngã, 5 nặng.</summary>
        static readonly string[] ToneMarks = { "", "\u0301", "\u0300", "\u0309", "\u0303", "\u0323" };

        /// <summary>
        /// Row t holds the 24 vowels with tone t, then d and D (columns 24, 25): row 0 as typed,
        /// row 1 đ and Đ (key 9), the other rows d and D again.
        /// </summary>
        public static object[] Build()
        {
            string letters = Vowels + Vowels.ToUpperInvariant();
            object[] rows = new object[ToneMarks.Length];
            for (int tone = 0; tone < ToneMarks.Length; tone++)
            {
                char[] row = new char[letters.Length + 2];
                for (int column = 0; column < letters.Length; column++)
                    row[column] = (letters[column] + ToneMarks[tone]).Normalize(NormalizationForm.FormC)[0];
                row[letters.Length] = tone == 1 ? 'đ' : 'd';
                row[letters.Length + 1] = tone == 1 ? 'Đ' : 'D';
                rows[tone] = row;
            }
            return rows;
        }

        /// <summary>Every vowel of the table, with and without tone, in either case.</summary>
        static string AllVowels(string baseLetters)
        {
            StringBuilder text = new StringBuilder();
            foreach (char[] row in Build())
                for (int column = 0; column < 24; column++)
                    if (baseLetters.IndexOf(char.ToLowerInvariant(Vowels[column % 12])) >= 0)
                        text.Append(row[column]);
            return text.ToString();
        }

        static Regex Single(string letters)
        {
            return new Regex("^[" + letters + "]$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>A two-letter final consonant (the vowels sit before it).</summary>
        public static Regex TrailingPair() { return new Regex("^(ch|ng|nh)$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant); }

        /// <summary>A consonant.</summary>
        public static Regex Consonant() { return Single("bcdfghjklmnpqrstvwxzđ"); }

        /// <summary>A vowel, with or without its marks.</summary>
        public static Regex Vowel() { return Single(AllVowels(Vowels)); }

        /// <summary>The first vowel of a pair whose second one takes the hat or the horn (iê, yê, uô, ươ).</summary>
        public static Regex BeforeHat() { return Single(AllVowels("iyuư")); }

        /// <summary>
        /// Bare vowel pairs (marks removed) whose tone goes on the second vowel: iê, yê, uê, uô/ươ.
        /// </summary>
        public static Regex SecondVowelTakesTone() { return new Regex("(ie|ye|ue|uo)$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant); }

        /// <summary>The combining marks a decomposed (FormD) text carries.</summary>
        public static Regex Marks() { return new Regex("[\u0300-\u036F]"); }
    }
}
