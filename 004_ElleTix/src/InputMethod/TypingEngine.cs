/*
 * Rewrites text in a wrapped text box or combo box as keys are pressed. The key handler reads the
 * caret and the text before it, may replace the word or character in front of the caret with a
 * converted form, and then sets the key event's Handled flag. Settings are static and shared by
 * every instance: the active converter, whether conversion is on, the modern style flag, the
 * replacement map and the skip flag. The current word's bounds, characters and caret are
 * per-instance fields that each key press overwrites. Work flows from ProcessKeyPress through
 * GetWordBeforeCaret, which fills wordStart and wordEnd, into the converter and the syllable
 * routines, all reached through small static wrappers that cast object arguments back to their
 * real types.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using Utils = ElleTix.Utils;
using System.Collections;

namespace InputMethod
{
    internal partial class TypingEngine
    {
        /// <summary> Implements the constructor for text box. </summary>
        public TypingEngine(TextBoxBase control)
        {
            // Stored as object. Every text wrapper below casts it back to EditorTextBox, so the
            // field must hold that type.
            textBox = new EditorTextBox(control);
        }
        /// <summary> Implements the constructor for combobox. </summary>
        public TypingEngine(ComboBox control)
        {
            textBox = new EditorTextBox(control);
        }

        /// <summary> The identified text box. </summary>        
        object textBox;

        /// <summary> The selected conversion method. </summary>
        static ToggleStates.ActionRequest converterType;

        /// <summary> The handler created for the selected conversion method. </summary>
        static object converter;

        /// <summary> Marks are placed on the whole word instead of the previous character. </summary>
        static bool modernStyle;

        /// <summary> This allows us to turning the conversion on and off. </summary>        
        static bool enabled;

        /// <summary> The begin character position of the current word. </summary>
        int wordStart;

        /// <summary> The end character position of the current word. </summary>
        int wordEnd;

        /// <summary> The word in front of the caret. </summary>
        object word;

        /// <summary> The converted word. </summary>
        object newWord;

        /// <summary> The character in front of the caret. </summary>
        char previousChar;

        /// <summary> The converted character. </summary>
        char newChar;

        /// <summary> The typed character. </summary>
        char keyChar;

        /// <summary> The mark resolved for the typed character. </summary>
        char mark;

        /// <summary> The current position of the caret! </summary>       
        int caret;

        /// <summary>
        ///     A Map of words (strings) and the text that replaces them.
        /// </summary>
        static System.Collections.Generic.SortedList<string, string> replacements;

        /// <summary>
        /// When true, tone edits always mark the key handled, even when UsedToneFallback returns
        /// false.
        /// </summary>
        static bool skipSpellCheck;

        public static void SetEnabled(bool value)
        {
            enabled = value;
        }

        public static void SetConverter(ToggleStates.ActionRequest value)
        {
            converterType = value;
            // The handler is rebuilt on each call so GetMark uses the converter matching
            // converterType. Both fields are static, so every instance switches at once.
            converter = GetConverterHandle(converterType);
        }

        public static ToggleStates.ActionRequest GetConverter()
        {
            return converterType;
        }

        public static void SetModernStyle(bool value)
        {
            modernStyle = value;
        }

        public static void SetSpellCheck(bool value)
        {
            // Goes to SyllableConverter.SetSkipConversion, not to the skipSpellCheck field, so the
            // two are set separately.
            SetSpellCheckState(value);
        }

        public static void SetReplacements(System.Collections.Generic.SortedList<string, string> value)
        {
            // The map is held by reference. Null turns off the space-triggered word replacement.
            replacements = value;
        }

        public static void SetSkipSpellCheck(bool value)
        {
            skipSpellCheck = value;
        }

        /// <summary>
        ///     Converts the typed character into a mark on the word in front of the caret.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">evenet object</param>
        public void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessKeyPress(e);
        }

        void ProcessKeyPress(KeyPressEventArgs e)
        {
            // GetWordBeforeCaret and CharAt read text[caret - 1], so a caret of 0 must stop here.
            caret = GetCaret(textBox);
            if (caret == 0)
                return;

            previousChar = CharAt(GetText(textBox), caret - 1);
            // A backslash escapes the next key. Otherwise conversion only happens right after a
            // letter.
            if (previousChar != '\\' && !IsLetterChar(previousChar))
                return;

            keyChar = GetKeyChar(e);
            // Replacement runs before the enabled check, so it works even with conversion off.
            // Example: if the map holds "teh" to "the", a space after "teh" removes those three
            // letters, inserts "the" and sets Handled, so the space itself is not inserted.
            if (keyChar == ' ' && replacements != null)
            {
                string key = GetWordBeforeCaret(caret, (string)GetText(textBox));
                if (replacements.ContainsKey(key))
                {
                    RemoveText(textBox, wordStart, wordEnd - wordStart);
                    InsertText(textBox, replacements[key]);
                    SetHandled(e, true);
                    return;
                }
            }

            if (!enabled)
                return;

            // Whitespace, the listed punctuation and backspace (char 8) pass through to the
            // control untouched.
            if (IsWhiteSpaceChar(keyChar) || IndexOfChar("!@#$%&)_={}[]|:;/>,", keyChar) != -1 || keyChar == 8)
                return;

            // Also sets wordStart and wordEnd, which every removal below relies on.
            word = GetWordBeforeCaret(caret, (string)GetText(textBox));

            // Modern style first rewrites the word's initial cluster when the word has at least
            // two characters and the key is c, m, n, p, t or a vowel.
            if (modernStyle && GetLength(word) >= 2
                && (IndexOfChar("cmnpt", ToLowerChar(keyChar)) >= 0 || IndexOfChar("aeiouy", ToLowerChar(keyChar)) >= 0))
            {
                try
                {
                    string converted;
                    // A two-letter word starting with q or g followed by a vowel key is tried with
                    // the key appended first. For example, "qu" plus 'a' calls
                    // ConvertInitialCluster("qua", 'a'), and if that changes nothing the plain
                    // word is tried next.
                    bool doubled = GetLength(word) == 2
                        && IndexOfChar("aeiouy", ToLowerChar(keyChar)) >= 0
                        && (StartsWithText(ToLowerString(word), "q") || StartsWithText(ToLowerString(word), "g"));
                    if (doubled)
                    {
                        converted = (string)AppendChar(ConcatText(word, keyChar), keyChar);
                        if (IsNotEqualText(converted, ConcatText(word, keyChar)))
                        {
                            RemoveText(textBox, wordStart, wordEnd - wordStart);
                            InsertText(textBox, converted);
                            SetHandled(e, true);
                            return;
                        }
                    }

                    // Unlike the doubled case, a change here does not end the handler: the key
                    // still goes on to the mark step below.
                    converted = (string)AppendChar(word, keyChar);
                    if (IsNotEqualText(converted, word))
                    {
                        RemoveText(textBox, wordStart, wordEnd - wordStart);
                        InsertText(textBox, converted);
                        // Later steps use the converted word, so wordEnd and the caret follow its
                        // length.
                        word = converted;
                        wordEnd = wordStart + GetLength(converted);
                        caret = wordEnd;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    WriteErrorLine(GetErrorWriter(), "Caret out of bound! (For Shifting Marks)");
                }
            }

            // A digit from the converter is a tone to apply. Any other non-zero character replaces
            // the previous character outright, and '\0' means nothing changes.
            mark = GetMark(keyChar, previousChar, (string)word);
            try
            {
                if (IsDigitChar(mark))
                {
                    if (!modernStyle)
                    {
                        // Classic style applies the tone to the single character before the caret.
                        // After a backslash, the key itself replaces the backslash.
                        newChar = previousChar == '\\' ? keyChar : GetToneMark(previousChar, mark);
                        if (newChar != previousChar)
                        {
                            RemoveText(textBox, caret - 1, 1);
                            InsertText(textBox, newChar.ToString());
                            // Handled stays false only when UsedToneFallback returns false and
                            // skipSpellCheck is off, which leaves the control to process the key
                            // as well.
                            SetHandled(e, !IsUnicodeMode() || skipSpellCheck);
                        }
                    }
                    else
                    {
                        // Modern style converts the whole word. After a backslash the word is just
                        // that backslash, so the key replaces it.
                        newWord = previousChar == '\\' ? keyChar.ToString() : GetCharFromText(word, mark);
                        if (!TextEquals(newWord, word))
                        {
                            RemoveText(textBox, wordStart, wordEnd - wordStart);
                            InsertText(textBox, newWord);
                            SetHandled(e, !IsUnicodeMode() || skipSpellCheck);
                        }
                    }
                }
                else if (mark != '\0')
                {
                    char replacement = previousChar == '\\' ? keyChar : mark;
                    // Swaps the character at caret - 1 for the mapped character and swallows the
                    // key.
                    RemoveText(textBox, caret - 1, 1);
                    InsertText(textBox, replacement.ToString());
                    SetHandled(e, true);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                WriteErrorLine(GetErrorWriter(), "Caret out of bound!");
            }
        }

        /// <summary>
        /// converter must be a MapperBase, because ConvertChar casts it to one.
        /// </summary>
        char GetMark(char key, char previous, string text)
        {
            return ConvertChar(converter, key, previous, text);
        }

        /// <summary>
        /// Sets wordStart and wordEnd as side effects, and callers read them afterward to remove
        /// the word. Example: with text "xin chao" and position 8, wordStart walks back over 'o',
        /// 'a', 'h' and 'c' to 4 and wordEnd is 8, giving "chao". If a backslash precedes position,
        /// the word is that single backslash.
        /// </summary>
        string GetWordBeforeCaret(int position, string text)
        {
            wordStart = position;
            if (CharAt(text, wordStart - 1) == '\\')
            {
                --wordStart;
            }
            else
            {
                while (wordStart > 0 && IsLetterChar(CharAt(text, wordStart - 1)))
                {
                    --wordStart;
                }
            }
            wordEnd = position;
            return (string)Substring3(text, wordStart, wordEnd - wordStart);
        }

        /// <summary>
        /// Runs before any static member is used, so a converter exists and conversion is enabled
        /// even if no setter is called. modernStyle starts false and replacements starts null.
        /// </summary>
        static TypingEngine()
        {
            converterType = default(ToggleStates.ActionRequest);
            converter = GetConverterHandle(converterType);
            enabled = true;
        }

        internal static object GetConverterHandle(ToggleStates.ActionRequest c)
        {
            return Processing.HandlerFactory.CreateHandler(c);
        }
        internal static void SetSpellCheckState(bool c)
        {
            SyllableConversion.SyllableConverter.SetSkipConversion(c);
        }
        internal static int GetCaret(object c)
        {
            return ((EditorTextBox)c).GetCaret();
        }
        internal static object GetText(object c)
        {
            return ((EditorTextBox)c).Text;
        }
        internal static char CharAt(object c, int e)
        {
            // An index outside the string throws IndexOutOfRangeException from the string indexer.
            return ((string)c)[e];
        }
        internal static bool IsLetterChar(char c)
        {
            return Char.IsLetter(c);
        }
        internal static char GetKeyChar(object c)
        {
            return ((System.Windows.Forms.KeyPressEventArgs)c).KeyChar;
        }
        internal static void RemoveText(object c, int e, int g)
        {
            ((EditorTextBox)c).RemoveText(e, g);
        }
        internal static void InsertText(object c, object e)
        {
            ((EditorTextBox)c).InsertText((string)e);
        }
        internal static void SetHandled(object c, bool e)
        {
            ((System.Windows.Forms.KeyPressEventArgs)c).Handled = e;
        }
        internal static bool IsWhiteSpaceChar(char c)
        {
            return Char.IsWhiteSpace(c);
        }
        internal static int IndexOfChar(object c, char e)
        {
            return ((string)c).IndexOf(e);
        }
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }
        internal static char ToLowerChar(char c)
        {
            return Char.ToLower(c);
        }
        internal static object ToLowerString(object c)
        {
            return ((string)c).ToLower();
        }
        internal static bool StartsWithText(object c, object e)
        {
            return ((string)c).StartsWith((string)e);
        }
        internal static object ConcatText(object c, object e)
        {
            // string.Concat(object, object) boxes the char and returns a string, so "qu" and 'a'
            // give "qua".
            return string.Concat(c, e);
        }
        internal static object AppendChar(object c, char e)
        {
            return SyllableConversion.SyllableConverter.ConvertInitialCluster(c, e);
        }
        internal static bool IsNotEqualText(object c, object e)
        {
            return ((string)c != (string)e);
        }
        internal static object GetErrorWriter()
        {
            // Caught range errors are only written to standard error. The key event keeps whatever
            // Handled value was set before the failure.
            return Console.Error;
        }
        internal static void WriteErrorLine(object c, object e)
        {
            ((System.IO.TextWriter)c).WriteLine((string)e);
        }
        internal static bool IsDigitChar(char c)
        {
            return Char.IsDigit(c);
        }
        internal static object GetCharFromText(object c, char e)
        {
            return SyllableConversion.SyllableConverter.ConvertSyllable(c, e);
        }
        internal static bool TextEquals(object c, object e)
        {
            return ((string)c).Equals((string)e);
        }
        internal static bool IsUnicodeMode()
        {
            // Returns UsedToneFallback's result. ProcessKeyPress sets Handled to its negation
            // unless skipSpellCheck is on.
            return SyllableConversion.SyllableConverter.UsedToneFallback();
        }
        internal static char GetToneMark(char c, char e)
        {
            return SyllableConversion.SyllableConverter.ApplyToneDigit(c, e);
        }
        internal static char ConvertChar(object c, char e, char g, object i)
        {
            // Throws InvalidCastException if converter is not a MapperBase.
            return ((MapperBase)c).MapCharacter(e, g, (string)i);
        }
        internal static object Substring3(object c, int e, int g)
        {
            // Called with the start and length computed by GetWordBeforeCaret, both of which lie
            // within the text.
            return ((string)c).Substring(e, g);
        }
    }
}
