/*
 * Splits a piece of text into at most three pieces around the first occurrence of a search term,
 * so a caller can show the matched piece apart from the rest. Both the text and the term are
 * lowercased, decomposed to Unicode FormD with combining marks removed and 'đ'/'Đ' mapped to 'd',
 * then compared ignoring case. The position found in the normalized text is used to cut the
 * original text. SplitAroundMatches packs the pieces, the text, a caller tag and a data object
 * into a new HighlightResult, and returns null when a non-empty term is not found.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Text.RegularExpressions;

namespace TextSearchKit
{
    internal partial class HighlightResult
    {
        #region DATA_MEMBERS
        /// <summary>
        /// Tag and Data are caller-supplied objects that SplitAroundMatches stores unchanged.
        /// </summary>
        internal object Tag;
        private object textValue;
        internal object Data;
        /// <summary>
        /// Pieces in text order; when a match splits the text, joining them gives back the original
        /// text exactly.
        /// </summary>
        internal List<string> Parts;
        internal bool HasMatch = false;
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string RemoveSign(object string_IC)
        {
            // FormD splits a letter such as 'ẵ' into 'a' plus combining marks, and this pattern
            // removes runs of those marks; 'đ' has no decomposition, so it is replaced by hand.
            // Example: "Đà Nẵng" becomes "da nang".
            var regex = new Regex(@"\p{IsCombiningDiacriticalMarks}+");
            var temp = ((string)string_IC).Normalize(System.Text.NormalizationForm.FormD);
            return regex.Replace(temp, String.Empty).Replace('đ',
            'd').Replace('Đ', 'D').ToLower();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static HighlightResult SplitAroundMatches(object string_IC, object
        subString_IC, object tag_IC, object data_IC)
        {
            // The text is lowercased here and again inside RemoveSign, so the normalized copy is
            // lowercase either way.
            string removeSignString = (string)NormalizeForSearch(ToLowerText(string_IC));

            List<string> list = new List<string>();
            bool hasMatch = false;
            bool isFound = false;

            // An empty term is not searched; the whole text becomes the single part and HasMatch
            // stays false.
            if (GetLength(subString_IC) != 0)
            {
                // The term is normalized the same way as the text, so accents on either side
                // do not prevent a match.
                int index = IndexOfText(removeSignString, NormalizeForSearch(subString_IC),
                System.StringComparison.InvariantCultureIgnoreCase);

                if (index >= 0)
                {
                    // HasMatch is set only when the term starts at the first character; a match
                    // further in still produces parts but leaves HasMatch false.
                    hasMatch = index == 0;

                    // The leading piece is added only if the match does not start at 0. Example:
                    // text "Hello World", term "wor" gives index 6 and parts "Hello ", "Wor",
                    // "ld", cut from the original text so the original case is kept.
                    if (index > 0)
                    {
                        list.Add((string)SubstringOf(string_IC, 0, index));
                    }

                    list.Add((string)SubstringOf(string_IC, index, GetLength(subString_IC)));

                    // The trailing piece is added only when characters remain after the match, so
                    // no empty strings enter the list.
                    if (index + GetLength(subString_IC) < GetLength(string_IC))
                    {
                        list.Add((string)SubstringOf(string_IC, index + GetLength(subString_IC), GetLength(string_IC) - index - GetLength(subString_IC)));
                    }

                    isFound = true;
                }
            }
            else
            {
                list.Add((string)string_IC);
                isFound = true;
            }

            // Reached only when a non-empty term was not found; null tells the caller there is
            // nothing to highlight.
            if (!isFound)
            {
                return null;
            }

            HighlightResult result = new HighlightResult();
            ApplyText(result, string_IC);
            result.SetParts(list);
            ApplyHasMatch(result, hasMatch);
            result.Tag = tag_IC;
            result.Data = data_IC;

            return result;
        }

        #region ACCESSOR_METHODS
        /// <summary>
        /// The backing field is an object, and the getter reads it with 'as', so a non-string value
        /// would read as null.
        /// </summary>
        public string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return textValue as string ; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { textValue = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetParts()
        {
            return Parts;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetParts(List<string> value)
        {
            Parts = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetHasMatch()
        {
            return HasMatch;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetHasMatch(bool value)
        {
            HasMatch = value;
        }
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Each new instance, including the one built in SplitAroundMatches, runs
        /// StartupHelper.Initialize first.
        /// </summary>
        public HighlightResult()
        {
            InitializeLibrary();
        }
        #endregion


        /// <summary>
        /// These helpers cast their object arguments to string or to the stated type. An argument
        /// of another type throws InvalidCastException, and a null argument throws when the member
        /// is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NormalizeString(object c, System.Text.NormalizationForm e) => ((string)c).Normalize(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceRegex(object c, object e, object g) => ((System.Text.RegularExpressions.Regex)c).Replace((string)e, (string)g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object c, char e, char g) => ((string)c).Replace(e, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c) => ((string)c).ToLower();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object c) => ((string)c).Length;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object e, System.StringComparison g) => ((string)c).IndexOf((string)e, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object c, int e, int g) => ((string)c).Substring(e, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyText(object c, object e) => ((HighlightResult)c).Text = (string)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyHasMatch(object c, bool e) => ((HighlightResult)c).SetHasMatch(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;
        /// <summary>
        /// Text and term both pass through here, which keeps their normalization identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NormalizeForSearch(object c) => RemoveSign(c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary() => Startup.StartupHelper.Initialize();
    }
}
