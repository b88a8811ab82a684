using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ElleTix.Sys
{
    /// <summary>
    /// Reads and writes INI files (Data\app.dat, Data\grid.dat, printer settings...) through the
    /// Windows profile API, as the project's other IniFile classes do.
    /// </summary>
    public static class IniFile
    {
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename);

        public static string GetString(string iniFile, string category, string key)
        {
            return GetString(iniFile, category, key, "");
        }

        public static string GetString(string iniFile, string category, string key, string defaultValue)
        {
            // The buffer holds 1024 characters; the value ends at the first NUL.
            string strTemp = new string(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue, strTemp, 1024, iniFile);
            return strTemp.Split('\0')[0];
        }

        /// <summary>A null key removes the whole section and a null value removes the key.</summary>
        public static void WriteString(string iniFile, string category, string key, string value)
        {
            WritePrivateProfileString(category, key, value, iniFile);
        }

        public static List<string> GetKeys(string iniFile, string category)
        {
            string strTemp = new string(' ', 32768);
            GetPrivateProfileString(category, null, null, strTemp, 32768, iniFile);
            List<string> strList = new List<string>(strTemp.Split('\0'));
            strList.RemoveRange(strList.Count - 2, 2);
            return strList;
        }

        public static List<string> GetCategories(string iniFile)
        {
            string strTemp = new string(' ', 65536);
            GetPrivateProfileString(null, null, null, strTemp, 65536, iniFile);
            List<string> strList = new List<string>(strTemp.Split('\0'));
            strList.RemoveRange(strList.Count - 2, 2);
            return strList;
        }
    }
}
