/*
 * Places and toggles marks on Vietnamese-style words by looking characters up in a grid of char
 * rows built by VietnameseText.VowelTable, with a few regexes from the same source. ApplyTone is
 * the one primitive: it finds a character's row and column, then moves it to another row in the
 * same column or to another column in the same row, and toggles back when the target is already
 * reached. ConvertWord decides which letter or letters of a word receive the mark from its length,
 * its ending letters and the regexes. It hands two-vowel edits to AdjustVowelPair and the moving
 * of a tone between the last two letters to ConvertInitialCluster. Two static flags are shared by
 * every call: toneFallback records whether the latest ApplyTone had to toggle back, and
 * skipConversion changes how ConvertWord picks between the last two letters.
 */
namespace SyllableConversion
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Every member is static and takes strings as object, which the one-line helpers at the end
    /// cast back to string, Regex or char[]; any other type makes those casts throw
    /// InvalidCastException.
    /// </summary>
    internal class SyllableConverter
    {
        /// <summary>
        /// Array of char[] rows, cast on each use. For marks below 6 the row index equals the mark
        /// digit, since LookupVowel returns rows[e][c]. A column keeps its position across rows,
        /// which is what lets a lookup change row while keeping the column.
        /// </summary>
        private static readonly object toneTable;
        /// <summary>
        /// Set by ApplyTone when the requested mark was already present and it toggled instead.
        /// Cleared at the start of every ApplyTone call and by a few ConvertWord and
        /// AdjustVowelPair paths that mark a character a second time on purpose.
        /// </summary>
        private static bool toneFallback;
        /// <summary>
        /// When true, ConvertWord never tests syllablePattern and marks the penultimate letter in
        /// its last-resort branch; it changes only through SetSkipConversion.
        /// </summary>
        private static bool skipConversion;
        private static readonly object extraPattern1;
        private static readonly object extraPattern2;
        private static readonly object penultimatePattern;
        private static readonly object finalLetterPattern;
        private static readonly object extraPattern3;
        /// <summary>
        /// ConvertWord matches these against single characters or a two-character tail;
        /// syllablePattern is matched against a whole decomposed word and markPattern is used only
        /// for removal. MatchPattern and ReplacePattern cast each of them to Regex.
        /// </summary>
        private static readonly object letterPattern;
        private static readonly object lastLetterPattern;
        private static readonly object trailingPairPattern;
        private static readonly object syllablePattern;
        private static readonly object markPattern;

        /// <summary>
        /// The tables (VietnameseText.VowelTable). extraPattern1–3 are not used by the conversion.
        /// </summary>
        static SyllableConverter()
        {
            toneTable = VietnameseText.VowelTable.Build();
            trailingPairPattern = VietnameseText.VowelTable.TrailingPair();
            letterPattern = VietnameseText.VowelTable.Consonant();
            finalLetterPattern = VietnameseText.VowelTable.Consonant();
            lastLetterPattern = VietnameseText.VowelTable.Vowel();
            penultimatePattern = VietnameseText.VowelTable.BeforeHat();
            syllablePattern = VietnameseText.VowelTable.SecondVowelTakesTone();
            markPattern = VietnameseText.VowelTable.Marks();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char LookupVowel(int c, int e, int g)
        {
            object[] rows = (object[])toneTable;
            if (e < 6)
            {
                return ((char[])rows[e])[c];
            }
            if (e == 9 && c > 23)
            {
                return ((char[])rows[1])[c];
            }
            int j = c;
            if (e == 6)
            {
                if (c == 1 || c == 4 || c == 7 || c == 13 || c == 16 || c == 19)
                {
                    j = c - 1;
                }
                else if (c == 2 || c == 8 || c == 14 || c == 20)
                {
                    j = c - 2;
                }
            }
            else if (e == 7)
            {
                if (c == 7 || c == 9 || c == 19 || c == 21)
                {
                    j = c + 1;
                }
                else if (c == 6 || c == 18)
                {
                    j = c + 2;
                }
            }
            else if (e == 8)
            {
                if (c == 1 || c == 13)
                {
                    j = c + 1;
                }
                else if (c == 0 || c == 12)
                {
                    j = c + 2;
                }
            }
            return ((char[])rows[g])[j];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char LookupOnset(int c, int e, int g)
        {
            object[] rows = (object[])toneTable;
            if (e < 6 || (e == 9 && c > 23))
            {
                return ((char[])rows[0])[c];
            }
            int j = c;
            if (e == 6 && (c == 0 || c == 3 || c == 6 || c == 12 || c == 15 || c == 18))
            {
                j = c + 1;
            }
            else if (e == 7 && (c == 8 || c == 10 || c == 20 || c == 22))
            {
                j = c - 1;
            }
            else if (e == 8 && (c == 2 || c == 14))
            {
                j = c - 1;
            }
            return ((char[])rows[g])[j];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char ApplyToneDigit(char c, char e)
        {
            return ApplyToneMark(c, e - '0');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char ApplyTone(char c, int e)
        {
            toneFallback = false;
            object[] rows = (object[])toneTable;
            for (int i = 0; i < rows.Length; i++)
            {
                char[] row = (char[])rows[i];
                for (int j = 0; j < row.Length; j++)
                {
                    if (row[j] != c)
                    {
                        continue;
                    }
                    if (IndexOfChar("DdĐđ", c) != -1 && e != 0 && e != 9)
                    {
                        return c;
                    }
                    char g = ResolveVowelAt(j, e, i);
                    if (g != c)
                    {
                        return g;
                    }
                    if (e != 0)
                    {
                        toneFallback = true;
                    }
                    g = ResolveOnsetAt(j, e, i);
                    // With e 0 and neither lookup changing the character, the last resort reduces
                    // it to the first code point of its canonical decomposition, so a precomposed
                    // letter such as 'ơ' becomes 'o'.
                    if (g != c || e != 0)
                    {
                        return g;
                    }
                    return FirstBaseLetter(c);
                }
            }
            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertSyllable(object c, char e)
        {
            return (string)ConvertWordProxy(c, e - '0');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertWord(object c, int e)
        {
            int g = GetLength(c);
            char[] i = (char[])ToCharBuffer(c);
            string j = null;
            string m = (string)ToLowerText(c);

            // Mark 9 on a word that begins with D, d, Đ or đ rewrites only that first letter and
            // returns at once.
            if (e == 9 && IndexOfChar("DdĐđ", i[0]) != -1)
            {
                i[0] = ApplyToneMark(CharAt(c, 0), e);
                return new string(i);
            }
            // Words of eight or more characters, or ending in something other than a letter or
            // digit, are returned untouched.
            if (g >= 8 || !IsLetterOrDigitChar(i[g - 1]))
            {
                return (string)c;
            }

            // When the last two characters match trailingPairPattern, the mark goes on a pair
            // further left. For g above 3, AdjustVowelPair edits positions g-4 and g-3 in place (a
            // five-letter word edits 1 and 2), and the word is rebuilt from the prefix plus the
            // last four buffer characters. A three-letter word marks its first letter instead.
            if (g > 2 && IsMatchSuccess(MatchPattern(trailingPairPattern, SubstringFrom(c, g - 2))))
            {
                if (g > 3)
                {
                    AdjustWord(4, g, e, i);
                    j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 4), i[g - 4], i[g - 3], i[g - 2], i[g - 1] });
                }
                else if (g == 3)
                {
                    j = (string)ConcatParts(new object[] { "", ApplyToneMark(i[0], e), i[g - 2], i[g - 1] });
                }
            }
            else if (g >= 3 && (IndexOfChar("cmnpt", CharAt(m, g - 1)) >= 0
                || ((CharAt(m, g - 1) == 'i' || CharAt(m, g - 1) == 'u')
                    && (CharAt(m, g - 3) == 'u' || CharAt(m, g - 3) == 'ư'))))
            {
                AdjustWord(3, g, e, i);
                j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 3), i[g - 3], i[g - 2], i[g - 1] });
            }
            else if (g == 3 && (StartsWithText(m, "qu") || StartsWithText(m, "gi")))
            {
                j = (string)ConcatTwo(SubstringRange(c, 0, g - 1), ApplyToneMark(i[g - 1], e));
            }
            else if (g > 1 && e == 6)
            {
                char baseLetter = FirstBaseLetter(CharAt(m, g - 2));
                if (baseLetter == 'u' || baseLetter == 'i' || baseLetter == 'y')
                {
                    j = (string)ConvertInitialClusterAt(c, (char)(e + '0'));
                    i = (char[])ToCharBuffer(j);
                    j = (string)ConcatThree(SubstringRange(j, 0, g - 2), i[g - 2], ApplyToneMark(i[g - 1], e));
                }
            }

            if (j == null)
            {
                // A penultimate character in column 9, 10, 21 or 22 of a row, followed by o or O,
                // makes the last letter take mark e and then the row number o as a second mark.
                // The first matching row decides, and toneFallback is cleared when that row is not
                // 0.
                if (g > 1)
                {
                    object[] rows = (object[])toneTable;
                    for (int o = 0; o < rows.Length; o++)
                    {
                        char[] row = (char[])rows[o];
                        char previous = i[g - 2];
                        if (previous != row[10] && previous != row[22] && previous != row[9] && previous != row[21])
                        {
                            continue;
                        }
                        if (ToLowerChar(i[g - 1]) != 'o')
                        {
                            continue;
                        }
                        i[g - 1] = ApplyToneMark(i[g - 1], e);
                        if (o != 0)
                        {
                            i[g - 1] = ApplyToneMark(i[g - 1], o);
                            toneFallback = false;
                        }
                        return (string)ConcatThree(SubstringRange(c, 0, g - 2), i[g - 2], i[g - 1]);
                    }
                }

                // plain holds for one-letter words, after đ or Đ, after a character matching
                // letterPattern, or when the last character fails lastLetterPattern. In that case
                // the last letter is marked unless it matches finalLetterPattern, and then j stays
                // null and c is returned.
                bool plain = g <= 1 || i[g - 2] == 'Đ' || i[g - 2] == 'đ'
                    || IsMatchSuccess(MatchPattern(letterPattern, i[g - 2].ToString()))
                    || !IsMatchSuccess(MatchPattern(lastLetterPattern, i[g - 1].ToString()));
                if (plain)
                {
                    if (!IsMatchSuccess(MatchPattern(finalLetterPattern, i[g - 1].ToString())))
                    {
                        j = (string)ConcatTwo(SubstringRange(c, 0, g - 1), ApplyToneMark(i[g - 1], e));
                    }
                }
                else if (g > 2 && e == 7 && ToLowerChar(i[g - 3]) == 'u')
                {
                    j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 3), ApplyToneMark(i[g - 3], e), ApplyToneMark(i[g - 2], e), i[g - 1] });
                }
                else if (g > 2 && e == 6 && ToLowerChar(FirstBaseLetter(i[g - 3])) == 'u')
                {
                    if (i[g - 3] == 'ư')
                    {
                        i[g - 3] = 'u';
                    }
                    if (i[g - 3] == 'Ư')
                    {
                        i[g - 3] = 'U';
                    }
                    j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 3), i[g - 3], ApplyToneMark(i[g - 2], e), i[g - 1] });
                }
                else if ((e == 6 || e == 7) && IsMatchSuccess(MatchPattern(penultimatePattern, i[g - 2].ToString())))
                {
                    j = (string)ConcatTwo(SubstringRange(c, 0, g - 1), ApplyToneMark(i[g - 1], e));
                }
                else if (e != 8 || IsMatchSuccess(MatchPattern(letterPattern, i[g - 1].ToString())))
                {
                    string p = (string)ReplacePattern(markPattern, DecomposeText(c), string.Empty);
                    if (g <= 2)
                    {
                        if (!skipConversion && IsMatchSuccess(MatchPattern(syllablePattern, p)))
                        {
                            j = (string)ConcatTwo(SubstringRange(c, 0, g - 1), ApplyToneMark(i[g - 1], e));
                        }
                        else
                        {
                            j = (string)ConcatThree(SubstringRange(c, 0, g - 2), ApplyToneMark(i[g - 2], e), i[g - 1]);
                        }
                    }
                    else
                    {
                        // In longer words the letter three places from the end is sent back to row
                        // 0 with mark 0. The exception is a three-letter word starting with D, d,
                        // Đ or đ, where that position is the first letter and is kept as it is.
                        char r = (g <= 3 && IndexOfChar("DdĐđ", i[0]) != -1) ? i[g - 3] : ApplyToneMark(i[g - 3], 0);
                        if (!skipConversion && IsMatchSuccess(MatchPattern(syllablePattern, p)))
                        {
                            j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 3), r, i[g - 2], ApplyToneMark(i[g - 1], e) });
                        }
                        else
                        {
                            j = (string)ConcatParts(new object[] { SubstringRange(c, 0, g - 3), r, ApplyToneMark(i[g - 2], e), i[g - 1] });
                        }
                    }
                }
                else
                {
                    char baseLetter = ToLowerChar(FirstBaseLetter(i[g - 2]));
                    if (baseLetter == 'i' || baseLetter == 'u' || baseLetter == 'o')
                    {
                        j = (string)ConvertInitialClusterAt(c, (char)(e + '0'));
                        i = (char[])ToCharBuffer(j);
                    }
                    else
                    {
                        j = (string)c;
                    }
                    j = (string)ConcatTwo(SubstringRange(j, 0, g - 1), ApplyToneMark(i[g - 1], e));
                }
            }

            if (j == null)
            {
                return (string)c;
            }
            // Mark 0 that changed nothing falls back to the FormD form of the word with đ and Đ
            // turned into d and D; the combining marks stay in the returned string as separate
            // code points.
            if (e != 0 || !TextEquals(j, c))
            {
                return j;
            }
            return (string)ReplaceChar(ReplaceChar(DecomposeText(c), 'đ', 'd'), 'Đ', 'D');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AdjustVowelPair(int c, int e, int g, object i)
        {
            char[] buffer = (char[])i;
            int k = e - c;
            // Mark 7 after u or ư marks both characters, then checks where the second one landed.
            // At column 7 or 19 beside ư or Ư the second is marked again; at column 8 or 20 beside
            // a plain u or U the first is marked again. Either case clears toneFallback and
            // returns. char.ToLower('Ư') gives 'ư', so the second test needs a plain u.
            if (g == 7 && ToLowerChar(FirstBaseLetter(buffer[k])) == 'u')
            {
                buffer[k + 1] = ApplyToneMark(buffer[k + 1], g);
                buffer[k] = ApplyToneMark(buffer[k], g);
                object[] rows = (object[])toneTable;
                for (int j = 0; j < rows.Length; j++)
                {
                    char[] row = (char[])rows[j];
                    if (buffer[k + 1] == row[7] || buffer[k + 1] == row[19])
                    {
                        if (buffer[k] == 'ư' || buffer[k] == 'Ư')
                        {
                            buffer[k + 1] = ApplyToneMark(buffer[k + 1], g);
                            toneFallback = false;
                            return;
                        }
                    }
                    else if (buffer[k + 1] == row[8] || buffer[k + 1] == row[20])
                    {
                        if (ToLowerChar(buffer[k]) == 'u')
                        {
                            buffer[k] = ApplyToneMark(buffer[k], g);
                            toneFallback = false;
                            return;
                        }
                    }
                }
                return;
            }
            // Mark 6 goes on the second character, and an ư or Ư before it also takes mark 7,
            // after which toneFallback is cleared.
            if (g == 6)
            {
                buffer[k + 1] = ApplyToneMark(buffer[k + 1], 6);
                if (buffer[k] == 'ư' || buffer[k] == 'Ư')
                {
                    buffer[k] = ApplyToneMark(buffer[k], 7);
                    toneFallback = false;
                }
                return;
            }
            if (g == 0 && (ToLowerChar(buffer[k + 1]) == 'ơ' || ToLowerChar(buffer[k + 1]) == 'o'))
            {
                buffer[k] = ApplyToneMark(buffer[k], g);
            }
            buffer[k + 1] = ApplyToneMark(buffer[k + 1], g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConvertInitialCluster(object c, char e)
        {
            char[] g = (char[])ToCharBuffer(c);
            int i = g.Length;
            string j = (string)c;
            char m = ToLowerChar(g[i - 1]);
            char o = ToLowerChar(g[i - 2]);
            object[] rows = (object[])toneTable;

            // Three-letter qu and gi words are checked on the decomposed lower-case form, so
            // marked letters still count. They test only columns 5 and 9 and return c when neither
            // matches.
            if (GetLength(c) == 3
                && (StartsWithText(ToLowerText(DecomposeText(c)), "qu") || StartsWithText(ToLowerText(DecomposeText(c)), "gi")))
            {
                for (int p = 1; p < rows.Length; p++)
                {
                    char[] row = (char[])rows[p];
                    if (o == row[5] || o == row[9])
                    {
                        return (string)ConcatThree(SubstringRange(c, 0, i - 2), ApplyToneMark(g[i - 2], 0), ApplyToneMark(g[i - 1], p));
                    }
                }
                return j;
            }

            // ConvertWord passes only '6' or '8', which are never in "eiouy", so from there only
            // the first branch runs: it needs a last letter a, e, o or y and tests columns 5, 7, 9
            // and 11. Letter keys reach the second branch, which adds column 10.
            char key = ToLowerChar(e);
            if (IndexOfChar("eiouy", key) == -1)
            {
                if ((IndexOfChar("cmnpt", e) != -1 || e == '6' || e == '8') && IndexOfChar("aeoy", m) != -1)
                {
                    for (int p = 1; p < rows.Length; p++)
                    {
                        char[] row = (char[])rows[p];
                        if (o == row[5] || o == row[7] || o == row[9] || o == row[11])
                        {
                            return (string)ConcatThree(SubstringRange(c, 0, i - 2), ApplyToneMark(g[i - 2], 0), ApplyToneMark(g[i - 1], p));
                        }
                    }
                }
            }
            else if (m == 'a' || m == 'o' || m == 'ơ' || key == 'e' || key == 'u' || (m == 'e' && key == 'o'))
            {
                for (int p = 1; p < rows.Length; p++)
                {
                    char[] row = (char[])rows[p];
                    if (o == row[5] || o == row[7] || o == row[9] || o == row[10] || o == row[11])
                    {
                        return (string)ConcatThree(SubstringRange(c, 0, i - 2), ApplyToneMark(g[i - 2], 0), ApplyToneMark(g[i - 1], p));
                    }
                }
            }
            return j;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ResolveToneKey(object c, char e, char g)
        {
            if (g == '6')
            {
                g = '\0';
            }
            object[] rows = (object[])toneTable;
            for (int i = 0; i < GetLength(c); i++)
            {
                char j = CharAt(c, i);
                for (int m = 0; m < rows.Length; m++)
                {
                    char[] row = (char[])rows[m];
                    if (g == '7' || ToLowerChar(e) == 'a')
                    {
                        for (int o = 0; o < 3; o++)
                        {
                            if (j == row[o] || j == row[o + 12])
                            {
                                return g == '7' ? '8' : '6';
                            }
                        }
                    }
                    else if (ToLowerChar(e) != 'o')
                    {
                        for (int o = 3; o < 5; o++)
                        {
                            if (j == row[o] || j == row[o + 12])
                            {
                                return '6';
                            }
                        }
                    }
                    else
                    {
                        for (int o = 6; o < 9; o++)
                        {
                            if (j == row[o] || j == row[o + 12])
                            {
                                return '6';
                            }
                        }
                    }
                }
            }
            return g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UsedToneFallback()
        {
            return toneFallback;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkipConversion(bool c)
        {
            skipConversion = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char BaseLetterOf(char c)
        {
            return CharAt(NormalizeString(c.ToString(), NormalizationForm.FormD), 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DecomposeString(object c)
        {
            return (string)NormalizeString(c, NormalizationForm.FormD);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ApplyToneMark(char c, int e) => 
            ApplyTone(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char e) => 
            ((string) c).IndexOf(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ResolveVowelAt(int c, int e, int g) => 
            LookupVowel(c, e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ResolveOnsetAt(int c, int e, int g) => 
            LookupOnset(c, e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char FirstBaseLetter(char c) => 
            BaseLetterOf(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWordProxy(object c, int e) => 
            ConvertWord(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c) => 
            ((string) c).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToCharBuffer(object c) => 
            ((string) c).ToCharArray();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c) => 
            ((string) c).ToLower();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char CharAt(object c, int e) => 
            ((string) c)[e];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLetterOrDigitChar(char c) => 
            char.IsLetterOrDigit(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int e) => 
            ((string) c).Substring(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchPattern(object c, object e) => 
            ((Regex) c).Match((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMatchSuccess(object c) => 
            ((Group) c).Success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AdjustWord(int c, int e, int g, object i)
        {
            AdjustVowelPair(c, e, g, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object c, int e, int g) => 
            ((string) c).Substring(e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatParts(object c) => 
            string.Concat((object[]) c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object e) => 
            ((string) c).StartsWith((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object e) => 
            string.Concat(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertInitialClusterAt(object c, char e) => 
            ConvertInitialCluster(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object e, object g) => 
            string.Concat(c, e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object c, object e) => 
            ((string) c == ((string) e));

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecomposeText(object c) => 
            DecomposeString(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object c, char e, char g) => 
            ((string) c).Replace(e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ToLowerChar(char c) => 
            char.ToLower(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplacePattern(object c, object e, object g) => 
            ((Regex) c).Replace((string) e, (string) g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeString(object c, NormalizationForm e) => 
            ((string) c).Normalize(e);
    }
}
