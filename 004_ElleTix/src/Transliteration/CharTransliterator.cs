/*
 * Converts a single typed letter into a digit mark character, pairing upper- and lower-case
 * letters, and returns the null character for anything it does not map. For two of the marks, the
 * word being typed decides the result through VietnameseText.ToneConverter.
 */
namespace Transliteration
{
    internal partial class CharTransliterator : CharMapping.CharMapperBase
    {
        public CharTransliterator()
        {
        }

        /// <summary>
        /// For example, 'f' gives '2' straight from the switch, while 'e' gives '6' and is then
        /// passed on with the word.
        /// </summary>
        public char MapChar(char key, char previous, string word)
        {
            // Digits, punctuation and whitespace stop here with '\0', before the switch is
            // reached.
            if (!char.IsLetter(key))
            {
                return '\0';
            }

            char mark;
            switch (key)
            {
                case 'S':
                case 's':
                    mark = '1';
                    break;
                case 'F':
                case 'f':
                    mark = '2';
                    break;
                case 'R':
                case 'r':
                    mark = '3';
                    break;
                case 'X':
                case 'x':
                    mark = '4';
                    break;
                case 'J':
                case 'j':
                    mark = '5';
                    break;
                case 'A':
                case 'a':
                case 'E':
                case 'e':
                case 'O':
                case 'o':
                    mark = '6';
                    break;
                case 'W':
                case 'w':
                    mark = '7';
                    break;
                case 'D':
                case 'd':
                    mark = '9';
                    break;
                case 'Z':
                case 'z':
                    mark = '0';
                    break;
                // Letters without a case, such as 'b', also yield '\0'.
                default:
                    mark = '\0';
                    break;
            }

            // Only marks '6' and '7' depend on the word, so FindToneVowel's result replaces the
            // switch's mark for them.
            if (mark == '6' || mark == '7')
            {
                return VietnameseText.ToneConverter.FindToneVowel(word, key, mark);
            }
            return mark;
        }
    }
}
