namespace RuntimeInit
{
    /// <summary>
    /// The obfuscator's module initializer, which the screens' constructors call first (the class
    /// was missing). The rebuilt assemblies carry no encrypted strings or resources for it to set
    /// up, so it has nothing to do.
    /// </summary>
    internal static class Initializer
    {
        internal static void Initialize() { }
        internal static void BoeOhU7FKmS7A() { Initialize(); }
    }
}
