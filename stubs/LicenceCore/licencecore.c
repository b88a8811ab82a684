/*
 * Stand-in for the program's licence core, the native library Data\sconfig.dat (not part of the
 * sources), written from the project's callers: App.Shell.MainForm calls its Logout export when the
 * main window closes. The stand-in holds no licence and no session, so Logout has nothing to end.
 * LicenceCore.targets builds it and maps the name Data\sconfig.dat to it for Mono.
 */
void Logout(void)
{
}
