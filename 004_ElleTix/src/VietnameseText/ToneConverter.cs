/*
 * Adds Vietnamese tone and vowel marks to single characters and whole syllables, driven by an
 * integer code 0–9 that callers often pass as an ASCII digit. ApplyTone finds the character in the
 * vowelTable grid. Codes 0–5 move it to another row, codes 6–8 move it to another column within
 * its group, and code 9 reads row 1 for columns past 23. Asking for a change the letter already
 * has takes that change off and sets the shared marked flag. ConvertSyllable decides which letter
 * of a syllable is shifted, using the syllable's ending, regex tests and the strict flag.
 * NormalizeSyllable moves an existing tone between the last two letters and ApplyToneRange handles
 * two-vowel pairs; all state is static, so every caller shares marked and strict.
 */
namespace VietnameseText {
    using System;
    using System.Runtime.CompilerServices;

    internal class ToneConverter {

        /// <summary>
        /// An object[] whose elements are char[] rows; for codes 0–5 the code is the row index, so
        /// rows[t][column] is the letter of that column carrying mark t. The column lists in
        /// MapVowelCore and FindToneVowel repeat each entry 12 higher, so columns 0–11 and 12–23
        /// are handled as two parallel halves, and columns past 23 are singled out only for code 9.
        /// </summary>
        private static readonly object vowelTable;

        /// <summary>
        /// Set by ApplyTone when the requested change was already on the letter and was taken off
        /// instead. It is reset at the start of every ApplyTone call and cleared again by the pair
        /// adjustments that re-shift a letter, so IsMarked must be read right after the conversion
        /// it should describe.
        /// </summary>
        private static bool marked;

        /// <summary>
        /// When true, the fallback branch of ConvertSyllable ignores syllablePattern and always
        /// shifts the second-to-last letter rather than the last one.
        /// </summary>
        private static bool strict;

        private static readonly object patternA;

        private static readonly object patternB;

        /// <summary>
        /// Tested against the second-to-last letter for codes 6 and 7; a match sends the change to
        /// the last letter.
        /// </summary>
        private static readonly object precedingCharPattern;

        /// <summary>
        /// Built by the same VowelTable.Consonant call as charPattern; when it matches the final
        /// letter in the lone-vowel branch, nothing is shifted and the syllable is returned as
        /// given.
        /// </summary>
        private static readonly object lastCharPattern;

        private static readonly object patternC;

        /// <summary>
        /// Tested on the second-to-last letter to detect a lone final vowel, and on the last letter
        /// to gate the code-8 branch.
        /// </summary>
        private static readonly object charPattern;

        /// <summary>
        /// The two-vowel branches of ConvertSyllable are reached only when this matches the last
        /// letter.
        /// </summary>
        private static readonly object finalCharPattern;

        /// <summary>
        /// Tested on the last two characters of syllables longer than two letters; a match makes
        /// the two letters before that pair the target.
        /// </summary>
        private static readonly object endingPattern;

        /// <summary>
        /// Tested on the syllable with cleanupPattern matches removed; a match puts the change on
        /// the last letter unless strict is set.
        /// </summary>
        private static readonly object syllablePattern;

        /// <summary>
        /// Every match is deleted from the form-D decomposition of the syllable before
        /// syllablePattern is tested.
        /// </summary>
        private static readonly object cleanupPattern;

        /// <summary>
        /// The tables (VowelTable). patternA–C are not used by the conversion.
        /// </summary>
        static ToneConverter() {
            // Every pattern field read by ConvertSyllable is assigned here, and MatchPattern casts
            // them to Regex, so the VowelTable builders must return Regex instances and Build must
            // return an object[] of char[] rows.
            vowelTable = VowelTable.Build();
            endingPattern = VowelTable.TrailingPair();
            charPattern = VowelTable.Consonant();
            lastCharPattern = VowelTable.Consonant();
            finalCharPattern = VowelTable.Vowel();
            precedingCharPattern = VowelTable.BeforeHat();
            syllablePattern = VowelTable.SecondVowelTakesTone();
            cleanupPattern = VowelTable.Marks();
        }

        /// <summary>
        /// Codes 0–5 return rows[tone] at the same column, so the letter keeps its column and takes
        /// that row's mark; tone must not be negative. Codes 6–8 stay in the caller's row and move
        /// the column to a fixed target in its group, e.g. code 6 sends column 2 to 0, code 7 sends
        /// 6 to 8, code 8 sends 0 to 2. Any unlisted column keeps its index, so the same letter
        /// comes back, which ApplyTone treats as already applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char MapVowelCore(int column, int tone, int row) {
            object[] rows = (object[])vowelTable;
            if (tone < 6) {
                return ((char[])rows[tone])[column];
            }
            // Checked before any column adjustment: on columns past 23, code 9 reads row 1 just as
            // code 1 would.
            if (tone == 9 && column > 23) {
                return ((char[])rows[1])[column];
            }
            // For code 9 on columns up to 23, and for codes 10 and above, index stays unchanged
            // and the input letter is returned.
            int index = column;
            if (tone == 6) {
                if (column == 1 || column == 4 || column == 7 || column == 13 || column == 16 || column == 19) {
                    index = column - 1;
                } else if (column == 2 || column == 8 || column == 14 || column == 20) {
                    index = column - 2;
                }
            } else if (tone == 7) {
                if (column == 7 || column == 9 || column == 19 || column == 21) {
                    index = column + 1;
                } else if (column == 6 || column == 18) {
                    index = column + 2;
                }
            } else if (tone == 8) {
                if (column == 1 || column == 13) {
                    index = column + 1;
                } else if (column == 0 || column == 12) {
                    index = column + 2;
                }
            }
            return ((char[])rows[row])[index];
        }

        /// <summary>
        /// Undoes a change that is already present. Codes 0–5, and code 9 past column 23, return
        /// the row-0 letter of the column, while codes 6–8 step from each group's target column to
        /// a neighbour (code 6: 0→1, code 7: 8→7, code 8: 2→1). Worked: column 0 with code 6 is
        /// already the code-6 target, so MapVowel returns it unchanged, ApplyTone calls this method
        /// and gets column 1 of the same row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char GetVowelAlternateCore(int column, int tone, int row) {
            object[] rows = (object[])vowelTable;
            if (tone < 6 || (tone == 9 && column > 23)) {
                return ((char[])rows[0])[column];
            }
            int index = column;
            if (tone == 6) {
                if (column == 0 || column == 3 || column == 6 || column == 12 || column == 15 || column == 18) {
                    index = column + 1;
                }
            } else if (tone == 7) {
                if (column == 8 || column == 10 || column == 20 || column == 22) {
                    index = column - 1;
                }
            } else if (tone == 8) {
                if (column == 2 || column == 14) {
                    index = column - 1;
                }
            }
            return ((char[])rows[row])[index];
        }

        /// <summary>
        /// Subtracting 48 turns '0'–'9' into codes 0–9, e.g. '7' → 7; any other character yields a
        /// code outside that range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static char ApplyToneDigit(char c, char digit) {
            return ShiftChar(c, digit - 48);
        }

        /// <summary>
        /// Scans rows and columns for the first cell equal to c; a character that is not in the
        /// grid comes back unchanged and leaves marked false. That first match alone decides the
        /// result, even if c appears in several cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char ApplyTone(char c, int tone) {
            marked = false;
            object[] rows = (object[])vowelTable;
            for (int row = 0; row < rows.Length; row++) {
                char[] vowels = (char[])rows[row];
                for (int column = 0; column < vowels.Length; column++) {
                    if (vowels[column] != c) {
                        continue;
                    }
                    // A D letter found in the grid takes only code 0 or 9; any other code returns
                    // it untouched, with marked left false.
                    if (FindCharIndex("DdĐđ", c) != -1 && tone != 0 && tone != 9) {
                        return c;
                    }
                    char mapped = MapVowel(column, tone, row);
                    if (mapped != c) {
                        return mapped;
                    }
                    // Code 0 with no row change means the letter is already in row 0, so
                    // GetVowelAlternate returns it too and the result falls through to
                    // GetBaseLetter; a precomposed letter such as â yields a, while đ stays đ.
                    if (tone == 0) {
                        mapped = GetVowelAlternate(column, tone, row);
                        return mapped != c ? mapped : GetBaseLetter(c);
                    }
                    // Any other code that maps a letter to itself is taken as a request to remove
                    // that change: marked is set and the neighbour from GetVowelAlternate is
                    // returned, so entering the same code twice toggles the mark.
                    marked = true;
                    return GetVowelAlternate(column, tone, row);
                }
            }
            return c;
        }

        /// <summary>
        /// Digit form of ConvertSyllable: '0'–'9' become codes 0–9 by subtracting 48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertWithTone(object text, char digit) {
            return (string)ConvertSyllableObject(text, digit - 48);
        }

        /// <summary>
        /// Tests placement rules in a fixed order, and the first rule that builds result wins; each
        /// rule shifts letters through ShiftChar, so marked reflects the last letter shifted. Text
        /// must hold at least one character, because the last character is read before any length
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertSyllable(object text, int tone) {
            int length = GetLength(text);
            char[] chars = (char[])ToCharArray2(text);
            string result = null;
            string lower = (string)ToLowerString(text);

            // Code 9 on a syllable that starts with a D letter shifts only that first letter and
            // returns at once, skipping every other rule and FinishConversion.
            if (tone == 9 && FindCharIndex("DdĐđ", chars[0]) != -1) {
                chars[0] = ShiftChar(GetCharAt(text, 0), tone);
                return new string(chars);
            }
            // Syllables of eight or more characters, or ending in a character that is neither
            // letter nor digit, are returned as given.
            if (length >= 8 || !IsLetterOrDigit(chars[length - 1])) {
                return (string)text;
            }

            // In a three-letter syllable the first letter takes the change. In longer ones
            // ApplyToneRange edits chars at length-4 and length-3, and the tail is rebuilt from
            // those four chars after the untouched prefix.
            if (length > 2 && IsGroupSuccess(MatchPattern(endingPattern, SubstringFrom(text, length - 2)))) {
                if (length <= 3) {
                    result = (string)JoinParts(new object[] { "", ShiftChar(chars[0], tone), chars[length - 2], chars[length - 1] });
                } else {
                    ApplyToneRange(4, length, tone, chars);
                    result = (string)JoinParts(new object[] { Slice(text, 0, length - 4), chars[length - 4], chars[length - 3], chars[length - 2], chars[length - 1] });
                }
            } else {
                // open stays true unless the syllable has three or more letters and ends in c, m,
                // n, p or t, or ends in i or u with u or ư three from the end. Worked: "tuoi" has
                // length 4, ends in i with u at position 1, so ApplyToneRange(3, 4, …) acts on
                // positions 1 and 2.
                bool open = true;
                if (length >= 3) {
                    char last = GetCharAt(lower, length - 1);
                    if (FindCharIndex("cmnpt", last) >= 0) {
                        open = false;
                    } else if (last == 'i' || last == 'u') {
                        char third = GetCharAt(lower, length - 3);
                        open = third != 'u' && third != 'ư';
                    }
                }
                if (!open) {
                    ApplyToneRange(3, length, tone, chars);
                    result = (string)JoinParts(new object[] { Slice(text, 0, length - 3), chars[length - 3], chars[length - 2], chars[length - 1] });
                } else if (length == 3 && (StartsWithText(lower, "qu") || StartsWithText(lower, "gi"))) {
                    result = (string)ConcatTwo(Slice(text, 0, length - 1), ShiftChar(chars[length - 1], tone));
                } else if (length > 1 && tone == 6) {
                    char middle = GetBaseLetter(GetCharAt(lower, length - 2));
                    if (middle == 'u' || middle == 'i' || middle == 'y') {
                        result = (string)ConvertSyllableChar(text, (char)(tone + 48));
                        chars = (char[])ToCharArray2(result);
                        result = (string)ConcatThree(Slice(result, 0, length - 2), chars[length - 2], ShiftChar(chars[length - 1], tone));
                    }
                }
            }

            if (result != null) {
                return FinishConversion(text, result, tone);
            }

            // Second-to-last letter in column 9, 10, 21 or 22 of some row and last letter o: the o
            // takes the change and, for a row other than 0, is shifted again by the row index,
            // which for rows up to 5 puts it in that same row. marked is cleared, and this path
            // returns without FinishConversion.
            object[] rows = (object[])vowelTable;
            if (length > 1) {
                for (int row = 0; row < rows.Length; row++) {
                    char[] vowels = (char[])rows[row];
                    char previous = chars[length - 2];
                    if ((previous == vowels[10] || previous == vowels[22] || previous == vowels[9] || previous == vowels[21])
                        && ToLowerChar(chars[length - 1]) == 'o') {
                        chars[length - 1] = ShiftChar(chars[length - 1], tone);
                        if (row != 0) {
                            chars[length - 1] = ShiftChar(chars[length - 1], row);
                            marked = false;
                        }
                        return (string)ConcatThree(Slice(text, 0, length - 2), chars[length - 2], chars[length - 1]);
                    }
                }
            }

            // Lone final vowel: the syllable is one letter long, or the second-to-last letter is
            // đ/Đ or matches charPattern, or the last letter does not match finalCharPattern. The
            // last letter is shifted unless lastCharPattern matches it.
            if (length <= 1 || chars[length - 2] == 'Đ' || chars[length - 2] == 'đ'
                || IsGroupSuccess(MatchPattern(charPattern, chars[length - 2].ToString()))
                || !IsGroupSuccess(MatchPattern(finalCharPattern, chars[length - 1].ToString()))) {
                if (!IsGroupSuccess(MatchPattern(lastCharPattern, chars[length - 1].ToString()))) {
                    result = (string)ConcatTwo(Slice(text, 0, length - 1), ShiftChar(chars[length - 1], tone));
                }
            } else if (length > 2 && tone == 7 && ToLowerChar(chars[length - 3]) == 'u') {
                result = (string)JoinParts(new object[] { Slice(text, 0, length - 3), ShiftChar(chars[length - 3], tone), ShiftChar(chars[length - 2], tone), chars[length - 1] });
            } else if (length > 2 && tone == 6 && ToLowerChar(GetBaseLetter(chars[length - 3])) == 'u') {
                if (chars[length - 3] == 'ư') {
                    chars[length - 3] = 'u';
                }
                if (chars[length - 3] == 'Ư') {
                    chars[length - 3] = 'U';
                }
                result = (string)JoinParts(new object[] { Slice(text, 0, length - 3), chars[length - 3], ShiftChar(chars[length - 2], tone), chars[length - 1] });
            } else if ((tone == 6 || tone == 7) && IsGroupSuccess(MatchPattern(precedingCharPattern, chars[length - 2].ToString()))) {
                result = (string)ConcatTwo(Slice(text, 0, length - 1), ShiftChar(chars[length - 1], tone));
            } else if (tone == 8 && !IsGroupSuccess(MatchPattern(charPattern, chars[length - 1].ToString()))) {
                char vowel = ToLowerChar(GetBaseLetter(chars[length - 2]));
                if (vowel == 'i' || vowel == 'u' || vowel == 'o') {
                    result = (string)ConvertSyllableChar(text, (char)(tone + 48));
                    chars = (char[])ToCharArray2(result);
                } else {
                    result = (string)text;
                }
                result = (string)ConcatTwo(Slice(result, 0, length - 1), ShiftChar(chars[length - 1], tone));
            } else {
                // Fallback: syllablePattern is tested on the form-D text with cleanupPattern
                // matches removed, and strict forces matches to false.
                string stripped = (string)ReplacePattern(cleanupPattern, StripDiacriticsFrom(text), string.Empty);
                bool matches = !strict && IsGroupSuccess(MatchPattern(syllablePattern, stripped));
                if (length <= 2) {
                    if (matches) {
                        result = (string)ConcatTwo(Slice(text, 0, length - 1), ShiftChar(chars[length - 1], tone));
                    } else {
                        result = (string)ConcatThree(Slice(text, 0, length - 2), ShiftChar(chars[length - 2], tone), chars[length - 1]);
                    }
                } else {
                    // The third-from-last letter is shifted with code 0, which moves a toned
                    // letter to row 0 or reduces a row-0 letter to its base. It is kept as is only
                    // in syllables of three letters that begin with a D letter.
                    char first = length <= 3 && FindCharIndex("DdĐđ", chars[0]) != -1
                        ? chars[length - 3]
                        : ShiftChar(chars[length - 3], 0);
                    if (matches) {
                        result = (string)JoinParts(new object[] { Slice(text, 0, length - 3), first, chars[length - 2], ShiftChar(chars[length - 1], tone) });
                    } else {
                        result = (string)JoinParts(new object[] { Slice(text, 0, length - 3), first, ShiftChar(chars[length - 2], tone), chars[length - 1] });
                    }
                }
            }

            return FinishConversion(text, result, tone);
        }

        /// <summary>
        /// A null result means no rule applied, and the input is returned. A nonzero code, or any
        /// actual change, returns result. Code 0 that changed nothing returns the form-D
        /// decomposition with đ/Đ replaced by d/D, and the combining marks stay in the string as
        /// separate characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FinishConversion(object text, string result, int tone) {
            if (result == null) {
                return (string)text;
            }
            if (tone != 0 || !AreEqual(result, text)) {
                return result;
            }
            return (string)ReplaceChar(ReplaceChar(StripDiacriticsFrom(text), 'đ', 'd'), 'Đ', 'D');
        }

        /// <summary>
        /// Edits the array in place at start = length - offset and start + 1, the two letters
        /// before the last offset-2 characters; e.g. offset 4 with length 6 acts on positions 2 and
        /// 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ApplyToneRangeCore(int offset, int length, int tone, object chars) {
            char[] text = (char[])chars;
            int start = length - offset;

            // Code 7 on a pair starting with u shifts both letters, then checks whether they
            // disagree. If the second letter sits in column 7 or 19 beside ư/Ư, or in column 8 or
            // 20 beside a plain u, the other letter is shifted with code 7 again and marked is
            // cleared. Otherwise marked keeps the value from the last shift.
            if (tone == 7 && ToLowerChar(GetBaseLetter(text[start])) == 'u') {
                text[start + 1] = ShiftChar(text[start + 1], tone);
                text[start] = ShiftChar(text[start], tone);
                object[] rows = (object[])vowelTable;
                for (int row = 0; row < rows.Length; row++) {
                    char[] vowels = (char[])rows[row];
                    if (text[start + 1] == vowels[7] || text[start + 1] == vowels[19]) {
                        if (text[start] == 'ư' || text[start] == 'Ư') {
                            text[start + 1] = ShiftChar(text[start + 1], tone);
                            marked = false;
                            return;
                        }
                    } else if (text[start + 1] == vowels[8] || text[start + 1] == vowels[20]) {
                        if (ToLowerChar(text[start]) == 'u') {
                            text[start] = ShiftChar(text[start], tone);
                            marked = false;
                            return;
                        }
                    }
                }
                return;
            }

            // Code 6 shifts only the second letter; a ư/Ư first letter is also shifted with code
            // 7, and marked is cleared afterwards.
            if (tone == 6) {
                text[start + 1] = ShiftChar(text[start + 1], 6);
                if (text[start] == 'ư' || text[start] == 'Ư') {
                    text[start] = ShiftChar(text[start], 7);
                    marked = false;
                }
                return;
            }

            // Code 0 also shifts the first letter with code 0 when the second is o or ơ; in every
            // other case only the second letter is shifted.
            if (tone == 0 && (ToLowerChar(text[start + 1]) == 'ơ' || ToLowerChar(text[start + 1]) == 'o')) {
                text[start] = ShiftChar(text[start], tone);
            }
            text[start + 1] = ShiftChar(text[start + 1], tone);
        }

        /// <summary>
        /// Moves a tone from the second-to-last letter to the last. When the lower-cased
        /// second-to-last letter sits in a checked column of row r ≥ 1, it is shifted with code 0
        /// and the last letter with code r, e.g. a row-3 letter passes tone 3 on. Rows are scanned
        /// from 1, so row-0 letters never move, and the first matching row wins. digit selects the
        /// columns and endings that qualify; text needs at least two characters, and it is returned
        /// as given when nothing qualifies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeSyllable(object text, char digit) {
            char[] chars = (char[])ToCharArray2(text);
            int length = chars.Length;
            string result = (string)text;
            char last = ToLowerChar(chars[length - 1]);
            char previous = ToLowerChar(chars[length - 2]);
            object[] rows = (object[])vowelTable;

            // Three-letter syllables whose lower-cased form-D text starts with qu or gi check only
            // columns 5 and 9, whatever the digit.
            bool quOrGi = GetLength(text) == 3
                && (StartsWithText(ToLowerString(StripDiacriticsFrom(text)), "qu")
                    || StartsWithText(ToLowerString(StripDiacriticsFrom(text)), "gi"));
            if (quOrGi) {
                for (int row = 1; row < rows.Length; row++) {
                    char[] vowels = (char[])rows[row];
                    if (previous == vowels[5] || previous == vowels[9]) {
                        return (string)ConcatThree(Slice(text, 0, length - 2), ShiftChar(chars[length - 2], 0), ShiftChar(chars[length - 1], row));
                    }
                }
                return result;
            }

            // A digit outside e, i, o, u, y (any case) proceeds only if it is a lower-case c, m,
            // n, p or t, or '6' or '8', and only when the last letter is a, e, o or y; columns 5,
            // 7, 9 and 11 are then checked.
            if (FindCharIndex("eiouy", ToLowerChar(digit)) == -1) {
                if (FindCharIndex("cmnpt", digit) == -1 && digit != '6' && digit != '8') {
                    return result;
                }
                if (FindCharIndex("aeoy", last) == -1) {
                    return result;
                }
                for (int row = 1; row < rows.Length; row++) {
                    char[] vowels = (char[])rows[row];
                    if (previous == vowels[5] || previous == vowels[7] || previous == vowels[9] || previous == vowels[11]) {
                        return (string)ConcatThree(Slice(text, 0, length - 2), ShiftChar(chars[length - 2], 0), ShiftChar(chars[length - 1], row));
                    }
                }
                return result;
            }

            // For a vowel digit the move needs a last letter a, o or ơ, a digit e or u, or a last
            // letter e with digit o; column 10 is checked as well.
            bool applies = last == 'a' || last == 'o' || last == 'ơ'
                || ToLowerChar(digit) == 'e' || ToLowerChar(digit) == 'u'
                || (last == 'e' && ToLowerChar(digit) == 'o');
            if (!applies) {
                return result;
            }
            for (int row = 1; row < rows.Length; row++) {
                char[] vowels = (char[])rows[row];
                if (previous == vowels[5] || previous == vowels[7] || previous == vowels[9] || previous == vowels[10] || previous == vowels[11]) {
                    return (string)ConcatThree(Slice(text, 0, length - 2), ShiftChar(chars[length - 2], 0), ShiftChar(chars[length - 1], row));
                }
            }
            return result;
        }

        /// <summary>
        /// Picks the code digit for a typed vowel and mark; mark '6' is treated as '\0'. Mark '7'
        /// or vowel a looks for a letter of any row in columns 0–2 or 12–14 and returns '8' for
        /// mark '7', '6' otherwise. Vowel o looks in columns 6–8 or 18–20, and other vowels in 3–4
        /// or 15–16, returning '6'. The first hit wins; with none, mark is returned. E.g. mark '7'
        /// and a text holding a column-1 letter gives '8'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char FindToneVowel(object text, char vowel, char mark) {
            if (mark == '6') {
                mark = '\0';
            }
            object[] rows = (object[])vowelTable;
            for (int index = 0; index < GetLength(text); index++) {
                char current = GetCharAt(text, index);
                for (int row = 0; row < rows.Length; row++) {
                    char[] vowels = (char[])rows[row];
                    if (mark == '7' || ToLowerChar(vowel) == 'a') {
                        for (int column = 0; column < 3; column++) {
                            if (current == vowels[column] || current == vowels[column + 12]) {
                                return mark == '7' ? '8' : '6';
                            }
                        }
                    } else if (ToLowerChar(vowel) == 'o') {
                        for (int column = 6; column < 9; column++) {
                            if (current == vowels[column] || current == vowels[column + 12]) {
                                return '6';
                            }
                        }
                    } else {
                        for (int column = 3; column < 5; column++) {
                            if (current == vowels[column] || current == vowels[column + 12]) {
                                return '6';
                            }
                        }
                    }
                }
            }
            return mark;
        }

        /// <summary>
        /// Returns the flag left by the latest ShiftChar call or pair adjustment, made by any
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMarked() {
            return marked;
        }

        /// <summary>
        /// Applies process-wide and affects every later fallback placement in ConvertSyllable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStrict(bool value) {
            strict = value;
        }

        /// <summary>
        /// Returns the first character of the form-D decomposition: the base letter of a
        /// precomposed letter, or the character itself when it has no decomposition, such as đ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char GetBaseLetterCore(char c) {
            return GetCharAt(Normalize2(c.ToString(), System.Text.NormalizationForm.FormD), 0);
        }

        /// <summary>
        /// Only decomposes to form D; the combining marks remain in the returned string, and the
        /// fallback in ConvertSyllable applies cleanupPattern to the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string StripDiacriticsCore(object text) {
            return (string)Normalize2(text, System.Text.NormalizationForm.FormD);
        }

        /// <summary>
        /// Every per-letter change in the syllable code passes through here, so each call resets
        /// marked and may set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ShiftChar(char c, int tone) {
            return ApplyTone(c, tone);
        }

        /// <summary>
        /// Returns -1 when absent; IndexOf(char) is an ordinal, case-sensitive match, so the
        /// "cmnpt" test on a digit sees only lower-case letters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object text, char c) => ((string)text).IndexOf(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char MapVowel(int column, int tone, int row) {
            return MapVowelCore(column, tone, row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetVowelAlternate(int column, int tone, int row) {
            return GetVowelAlternateCore(column, tone, row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetBaseLetter(char c) {
            return GetBaseLetterCore(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertSyllableObject(object text, int tone) {
            return ConvertSyllable(text, tone);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text) => ((string)text).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToCharArray2(object text) => ((string)text).ToCharArray();

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text) => ((string)text).ToLower();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object text, int index) => ((string)text)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLetterOrDigit(char c) {
            return char.IsLetterOrDigit(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int start) => ((string)text).Substring(start);

        /// <summary>
        /// The pattern field must hold a Regex; the Match comes back as object and IsGroupSuccess
        /// can cast it to Group because Match derives from Group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchPattern(object pattern, object text) => ((System.Text.RegularExpressions.Regex)pattern).Match((string)text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGroupSuccess(object group) => ((System.Text.RegularExpressions.Group)group).Success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyToneRange(int offset, int length, int tone, object chars) {
            ApplyToneRangeCore(offset, length, tone, chars);
        }

        /// <summary>
        /// The second argument is a character count, not an end index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Slice(object text, int start, int length) => ((string)text).Substring(start, length);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinParts(object parts) {
            return string.Concat((object[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix) => ((string)text).StartsWith((string)prefix);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second) {
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertSyllableChar(object text, char digit) {
            return NormalizeSyllable(text, digit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third) {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Ordinal string equality, used by FinishConversion to tell whether a code-0 conversion
        /// changed anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second) {
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StripDiacriticsFrom(object text) {
            return StripDiacriticsCore(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object text, char oldChar, char newChar) => ((string)text).Replace(oldChar, newChar);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ToLowerChar(char c) {
            return char.ToLower(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplacePattern(object pattern, object text, object replacement) => ((System.Text.RegularExpressions.Regex)pattern).Replace((string)text, (string)replacement);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Normalize2(object text, System.Text.NormalizationForm form) => ((string)text).Normalize(form);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, System.RuntimeFieldHandle field) {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, field);
        }
    }
}
