using System;
using Microsoft.Win32;

namespace ElleTix.Sys
{
    /// <summary>
    /// Per-user program options kept in the registry (HKEY_CURRENT_USER\Software\ElleTix), written
    /// from its callers: "don't show the database chooser again", "ask before exit".
    /// </summary>
    public static class EasyReg
    {
        private const string KeyName = "Software\\ElleTix";

        public static object GetValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
                return key == null ? null : key.GetValue(name);
        }

        public static void SetValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
                key.SetValue(name, value == null ? "" : value.ToString());
        }

        /// <summary>True only when the value is stored as true; a missing value or one that cannot be read is false.</summary>
        public static bool GetBool(string name)
        {
            bool b;
            try { return bool.TryParse(Convert.ToString(GetValue(name)), out b) && b; }
            catch { return false; }
        }

        /// <summary>False only when the value is stored as false; a missing value is true.</summary>
        public static bool GetBoolDefaultTrue(string name)
        {
            bool b;
            try { return !bool.TryParse(Convert.ToString(GetValue(name)), out b) || b; }
            catch { return true; }
        }
    }
}
