/*
 * Maps one character to a digit character, or '\0' when it has no mapping. Calls through the
 * CharMapperBase interface reach TranslateChar. TranslateChar passes digits through and looks up
 * punctuation and letters in fixed tables. Only letter results '6' and '7' are sent on, with the
 * text, to VietnameseText.ToneConverter.FindToneVowel via ForwardLookup.
 */
using System.Runtime.CompilerServices;

namespace CharTranslation
{
    internal class CharTranslator : CharMapping.CharMapperBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        char CharMapping.CharMapperBase.MapChar(char first, char second, string text) { return TranslateChar(first, second, text); }

        public virtual char TranslateChar(char c, char e, string g)
        {
            // char.IsDigit accepts any Unicode decimal digit, so '٣' comes back unchanged, not
            // just '0' to '9'.
            if (IsDigitChar(c))
            {
                return c;
            }

            if (!IsLetterChar(c))
            {
                // Anything not in this table, such as a space, yields '\0'. Both '*' and '+' give
                // '7', and no punctuation gives '9'.
                switch (c)
                {
                    case '\'':
                        return '1';
                    case '`':
                        return '2';
                    case '?':
                        return '3';
                    case '~':
                        return '4';
                    case '.':
                        return '5';
                    case '^':
                        return '6';
                    case '*':
                    case '+':
                        return '7';
                    case '(':
                        return '8';
                    case '-':
                        return '0';
                    default:
                        return '\0';
                }
            }

            char i;
            // Matches ASCII letters in either case. Letters outside the table, including accented
            // ones that char.IsLetter accepts, return '\0'. For example, 'a', 'E' and 'o' all give
            // '6'.
            switch (c)
            {
                case 's':
                case 'S':
                    i = '1';
                    break;
                case 'f':
                case 'F':
                    i = '2';
                    break;
                case 'r':
                case 'R':
                    i = '3';
                    break;
                case 'x':
                case 'X':
                    i = '4';
                    break;
                case 'j':
                case 'J':
                    i = '5';
                    break;
                case 'a':
                case 'A':
                case 'e':
                case 'E':
                case 'o':
                case 'O':
                    i = '6';
                    break;
                case 'w':
                case 'W':
                    i = '7';
                    break;
                case 'd':
                case 'D':
                    i = '9';
                    break;
                case 'z':
                case 'Z':
                    i = '0';
                    break;
                default:
                    return '\0';
            }

            // Punctuation that maps to '7' has already returned, so only the letters a, e, o and w
            // reach this lookup. Its result replaces the digit.
            if (i == '6' || i == '7')
            {
                i = ForwardLookup(g, c, i);
            }
            return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDigitChar(char c)
        {
            return char.IsDigit(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLetterChar(char c)
        {
            return char.IsLetter(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ForwardLookup(object c, char e, char g)
        {
            // The text arrives typed as object, and the result is returned as is.
            return
                VietnameseText.ToneConverter.FindToneVowel(c, e, g);
        }
    }
}
