namespace NavigationUi
{
    /// <summary>
    /// The obfuscator's table of this form's hidden strings (control names and captions by number).
    /// Its contents are not part of the sources and are not decoded: every entry reads as empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return "";
        }
    }
}
