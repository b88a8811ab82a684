namespace Startup
{
    /// <summary>
    /// The second copy of the obfuscator's start-up hook (see Bootstrap.Bootstrapper); nothing left to do.
    /// </summary>
    internal static class StartupHelper
    {
        internal static void BoeOhU7FKmS7A() { }
        internal static void Initialize() { }
        internal static void Run() { }
    }
}
