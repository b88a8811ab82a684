/*
 * Turns one typed character into a single key character, or '\0' when it has no mapping. Digits
 * pass through unchanged. Listed punctuation and most listed letters map to fixed digits. Only A,
 * E, O and W, in either case, are handed with the string argument to
 * SyllableConverter.ResolveToneKey, which picks the result. Constructing the mapper first runs the
 * startup helper.
 */
using System;

namespace Text.Mapping
{
    internal partial class CharacterMapper : InputMethod.MapperBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override char MapCharacter(char c, char d, string e)
        {
            // Char.IsDigit also accepts non-ASCII Unicode decimal digits, so those are returned as
            // they are too.
            if (IsDigitChar(c))
            {
                return c;
            }

            if (!IsLetterChar(c))
            {
                // Non-letter characters use this fixed table. '*' and '+' both give '7'.
                // Whitespace and any symbol not listed give '\0'.
                switch (c)
                {
                    case '(':
                        return '8';
                    case '\'':
                        return '1';
                    case '-':
                        return '0';
                    case '*':
                    case '+':
                        return '7';
                    case '.':
                        return '5';
                    case '?':
                        return '3';
                    case '^':
                        return '6';
                    case '`':
                        return '2';
                    case '~':
                        return '4';
                    default:
                        return '\0';
                }
            }

            char code;
            // Letters are matched case-insensitively by listing both cases. Letters not listed,
            // including non-ASCII letters, return '\0'. For example, 'D' returns '9' at once,
            // while 'e' sets code to '6' and falls through to ResolveChar.
            switch (c)
            {
                case 'A':
                case 'E':
                case 'O':
                case 'a':
                case 'e':
                case 'o':
                    code = '6';
                    break;
                case 'W':
                case 'w':
                    code = '7';
                    break;
                case 'D':
                case 'd':
                    return '9';
                case 'F':
                case 'f':
                    return '2';
                case 'J':
                case 'j':
                    return '5';
                case 'R':
                case 'r':
                    return '3';
                case 'S':
                case 's':
                    return '1';
                case 'X':
                case 'x':
                    return '4';
                case 'Z':
                case 'z':
                    return '0';
                default:
                    return '\0';
            }

            // The string e goes in as ResolveChar's object parameter, the original character as
            // its second argument and the base code as its third.
            return ResolveChar(e, c, code);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CharacterMapper()
        {
            // Every instance runs the startup helper before MapCharacter can be called on it.
            InitializeRuntime();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDigitChar(char c)
        {
            return Char.IsDigit(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLetterChar(char c)
        {
            return Char.IsLetter(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ResolveChar(object c, char e, char g)
        {
            // Passes all three arguments to ResolveToneKey unchanged and returns its result.
            return SyllableConversion.SyllableConverter.ResolveToneKey(c, e, g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Startup.StartupHelper.BoeOhU7FKmS7A();
        }
    }

}
