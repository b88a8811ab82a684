/*
 * Rewrites text in a Windows Forms text box or combo box as keys are pressed, turning letter keys
 * into marks and tones on the word before the caret. Each key press reads the caret and text
 * through an adapter and finds the run of letters before the caret. It may then replace that word
 * or the single previous character, and mark the key handled so the control does not insert it.
 * Settings are static and shared by every instance, while the word span and scratch characters are
 * per instance. GetWordBeforeCaret must run before any word replacement, because it sets the span
 * that replacement selects.
 */
namespace TextInput {
    using VietnameseText;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    internal class TelexInputHandler {
        private object adapter;
        private static EnableState activeEngine;
        /// <summary>
        /// Built from activeEngine by ConvertEngine; the ActiveEngine setter and the static
        /// constructor keep the two in step.
        /// </summary>
        private static object mapper;
        private static bool skipTones;
        private static bool freeMarking;
        /// <summary>
        /// Span of the word found by GetWordBeforeCaret, later selected and overwritten by the
        /// replacement steps.
        /// </summary>
        private int wordStart;
        private int wordEnd;
        private object currentWord;
        private object convertedWord;
        private char previousChar;
        private char tonedChar;
        private char keyChar;
        private char mappedChar;
        private int caret;
        private static SortedList<string,string> replacementMap;
        private static bool spellCheckEnabled;
        /// <summary>
        /// All text and caret access goes through the adapter wrapped here.
        /// </summary>
        public TelexInputHandler(TextBoxBase c) {
            adapter = new TextBoxAdapter(c);
        }
        public TelexInputHandler(ComboBox c) {
            adapter = new TextBoxAdapter(c);
        }
        public static bool FreeMarking {
            set => freeMarking = value;
        }
        public static EnableState ActiveEngine {
            get => activeEngine;
            set {
                activeEngine = value;
                mapper = ConvertEngine(activeEngine);
            }
        }
        public static bool SkipTones {
            set => skipTones = value;
        }
        public static bool DebugMode {
            set => ApplyDebugMode(value);
        }
        public static SortedList<string,string> ReplacementMap {
            set => replacementMap = value;
        }
        public void OnKeyPress(object c, KeyPressEventArgs e) {
            HandleKeyPress(e);
        }
        private void HandleKeyPress(KeyPressEventArgs c) {
            caret = GetCaretPosition(adapter);
            // With the caret at 0 there is nothing before it, and reading index caret - 1 would
            // fail.
            if (caret == 0) {
                return;}
            previousChar = GetCharAt(GetText(adapter),caret - 1);
            // A backslash acts as an escape: the later branches then put the raw key in place of
            // the backslash instead of the mapped result.
            if (previousChar != '\\' && !IsLetter(previousChar)) {
                return;}
            keyChar = GetKeyChar(c);
            // Space expands shortcuts. If the map holds "ty" -> "thank you", typing space after
            // "ty" replaces those two letters, and the space itself is suppressed.
            if (keyChar == ' ' && replacementMap != null) {
                string e = GetWordBeforeCaret(caret,(string) GetText(adapter));
                if (replacementMap.ContainsKey(e)) {
                    SelectRange(adapter,wordStart,wordEnd - wordStart);
                    InsertText(adapter,replacementMap[e]);
                    SetHandled(c,true);
                    return;}}
            // freeMarking starts true in the static constructor, so marking runs unless it is
            // switched off.
            if (!freeMarking) {
                return;}
            // Whitespace, the listed punctuation and backspace are always typed unchanged.
            if (IsWhiteSpace(keyChar) || IndexOfChar("!@#$%&)_={}[]|:;/>,",keyChar) != -1 || keyChar == '\b') {
                return;}
            currentWord = GetWordBeforeCaret(caret,(string) GetText(adapter));
            // Before mapping, the word is re-normalized with the new consonant or vowel so its
            // marks can shift. Handled is not set here, so the key is still typed unless a later
            // step handles it. Index errors are logged and processing goes on.
            if (skipTones && GetLength(currentWord) >= 2 && (IndexOfChar("cmnpt",ToLowerChar(keyChar)) >= 0 || IndexOfChar("aeiouy",ToLowerChar(keyChar)) >= 0)) {
                try {
                    string g;
                    // A two-letter word starting with q or g, followed by a vowel, is normalized
                    // with the key appended. If the result differs from word plus key, it replaces
                    // the word including the key, and the step ends.
                    if (GetLength(currentWord) == 2 && IndexOfChar("aeiouy",ToLowerChar(keyChar)) >= 0
                        && (StartsWithText(ToLowerText(currentWord),"q") || StartsWithText(ToLowerText(currentWord),"g"))) {
                        g = (string) AppendCharTo(ConcatText(currentWord,keyChar),keyChar);
                        if (NotEqualText(g,ConcatText(currentWord,keyChar))) {
                            SelectRange(adapter,wordStart,wordEnd - wordStart);
                            InsertText(adapter,g);
                            SetHandled(c,true);
                            return;}}
                    g = (string) AppendCharTo(currentWord,keyChar);
                    if (NotEqualText(g,currentWord)) {
                        SelectRange(adapter,wordStart,wordEnd - wordStart);
                        InsertText(adapter,g);
                        currentWord = g;}}
                catch (ArgumentOutOfRangeException) {WriteError(GetErrorWriter(),"Caret out of bound! (For Shifting Marks)")
                ;}}
            // The mapper result selects the branch: a digit means a tone, '\0' means no mapping
            // and the key is typed normally, and any other character replaces the previous one.
            mappedChar = MapChar(keyChar,previousChar,(string) currentWord);
            try {
                if (IsDigit(mappedChar)) {
                    // Without skipTones only the previous character takes the tone; with it,
                    // ConvertWithTone rewrites the whole word.
                    if (!skipTones) {
                        tonedChar = previousChar == '\\' ? keyChar : ResolveTone(previousChar,mappedChar);
                        // An unchanged character means no replacement, and the key is typed as is.
                        if (tonedChar != previousChar) {
                            SelectRange(adapter,caret - 1,1);
                            InsertText(adapter,tonedChar.ToString());
                            // The key is swallowed unless IsSpellCheckOn returns true while
                            // spellCheckEnabled is false. In that case the replacement stays and
                            // the key is also typed.
                            SetHandled(c,!IsSpellCheckOn() || spellCheckEnabled);}}
                    else {
                        // After a backslash the word span is only that backslash, so it is
                        // replaced by the raw key.
                        convertedWord = previousChar == '\\' ? keyChar.ToString() : InsertCharAt(currentWord,mappedChar);
                        if (!EqualsText(convertedWord,currentWord)) {
                            SelectRange(adapter,wordStart,wordEnd - wordStart);
                            InsertText(adapter,convertedWord);
                            SetHandled(c,!IsSpellCheckOn() || spellCheckEnabled);}}}
                else if (mappedChar != '\0') {
                    // Replaces the character before the caret, which is the backslash itself when
                    // escaping.
                    char i = previousChar == '\\' ? keyChar : mappedChar;
                    SelectRange(adapter,caret - 1,1);
                    InsertText(adapter,i.ToString());
                    SetHandled(c,true);}}
            catch (ArgumentOutOfRangeException) {WriteError(GetErrorWriter(),"Caret out of bound!")
            ;}
        }
        public static bool SpellCheckEnabled {
            set => spellCheckEnabled = value;
        }
        private char MapChar(char c, char e, string g) {
            return ApplyEngineTone(mapper,c,e,g);
        }
        /// <summary>
        /// Scans back from c over letters. With text "xin chao" and c = 8, wordStart stops at 4 and
        /// "chao" is returned. If the character before c is a backslash, the span is just that one
        /// character. Callers pass c &gt; 0.
        /// </summary>
        private string GetWordBeforeCaret(int c, string e) {
            wordStart = c;
            if (GetCharAt(e,wordStart - 1) == '\\') {wordStart--;}
            else {
            while (wordStart > 0 && IsLetter(GetCharAt(e,wordStart - 1))) {wordStart--;}}
            wordEnd = c;
            string g = (string) SubstringOf(e,wordStart,wordEnd - wordStart);
            return g;
        }
        /// <summary>
        /// Makes the default engine's mapper ready before any instance handles keys.
        /// </summary>
        static TelexInputHandler() {
            activeEngine = default(EnableState);
            mapper = ConvertEngine(activeEngine);
            freeMarking = true;
        }
        internal static object ConvertEngine(EnableState c) {
            return EngineConverter.ToMapper(c);
        }
        internal static void ApplyDebugMode(bool c) {ToneConverter.SetStrict(c);}
        /// <summary>
        /// The caret is taken as the selection start.
        /// </summary>
        internal static int GetCaretPosition(object c) => ((TextBoxAdapter) c).GetSelectionStart();
        internal static object GetText(object c) => ((TextBoxAdapter) c).Text;
        internal static char GetCharAt(object c, int e) => ((string) c)[e];
        internal static bool IsLetter(char c) {
            return char.IsLetter(c);
        }
        internal static char GetKeyChar(object c) => ((KeyPressEventArgs) c).KeyChar;
        internal static void SelectRange(object c, int e, int g) => ((TextBoxAdapter) c).Select(e,g);
        internal static void InsertText(object c, object e) => ((TextBoxAdapter) c).ReplaceSelection((string) e);
        internal static void SetHandled(object c, bool e) => ((KeyPressEventArgs) c).Handled = e;
        internal static bool IsWhiteSpace(char c) {
            return char.IsWhiteSpace(c);
        }
        internal static int IndexOfChar(object c, char e) => ((string) c).IndexOf(e);
        internal static int GetLength(object c) => ((string) c).Length;
        internal static char ToLowerChar(char c) {
            return char.ToLower(c);
        }
        internal static object ToLowerText(object c) => ((string) c).ToLower();
        internal static bool StartsWithText(object c, object e) => ((string) c).StartsWith((string) e);
        internal static object ConcatText(object c, object e) {
            return string.Concat(c,e);
        }
        internal static object AppendCharTo(object c, char e) {
            return ToneConverter.NormalizeSyllable(c,e);
        }
        internal static bool NotEqualText(object c, object e) {
            return (string) c != (string) e;
        }
        internal static object GetErrorWriter() {
            return Console.Error;
        }
        internal static void WriteError(object c, object e) => ((TextWriter) c).WriteLine((string) e);
        internal static bool IsDigit(char c) {
            return char.IsDigit(c);
        }
        internal static object InsertCharAt(object c, char e) {
            return ToneConverter.ConvertWithTone(c,e);
        }
        internal static bool EqualsText(object c, object e) => ((string) c).Equals((string) e);
        internal static bool IsSpellCheckOn() {
            return ToneConverter.IsMarked();
        }
        internal static char ResolveTone(char c, char e) {
            return ToneConverter.ApplyToneDigit(c,e);
        }
        /// <summary>
        /// The shared mapper object is used as a CharMapping.CharMapperBase.
        /// </summary>
        internal static char ApplyEngineTone(object c, char e, char g, object i) => ((CharMapping.CharMapperBase) c).MapChar(e,g,(string) i);
        internal static object SubstringOf(object c, int e, int g) => ((string) c).Substring(e,g);
    }
}
