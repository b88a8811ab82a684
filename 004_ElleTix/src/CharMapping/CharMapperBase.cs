/*
 * Declares a mapping from two characters plus a string to one character.
 */
namespace CharMapping {
  internal interface CharMapperBase
  {
    char MapChar(char first, char second, string text);
  }
}
