/*
 * Declares text access: read and set text, get its length, and set a start and length.
 */
namespace TextInterfaces {
  internal interface ITextAccess
  {
    string Text { get; }
    void SetText(string text);
    int GetTextLength();
    void SetPosition(int start, int length);
  }
}
