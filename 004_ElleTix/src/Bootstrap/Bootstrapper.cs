namespace Bootstrap
{
    /// <summary>
    /// The start-up hook that the obfuscator inserted and that some helpers still call (under each
    /// of the names below); it has nothing left to do.
    /// </summary>
    internal static class Bootstrapper
    {
        internal static void R7vDEuovImyqo() { }
        internal static void Initialize() { }
        internal static void Run() { }
        internal static void Warmup() { }
        internal static void DoNothing() { }
    }
}
