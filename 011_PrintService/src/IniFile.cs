/*
 * Wraps the Windows profile functions in kernel32 to read and write INI values, list the keys of
 * one section and list all section names. Each read passes a buffer string filled with spaces for
 * the native call to write into, then splits it on the null character to cut out the returned
 * text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PrintService
{
    public static class IniFile
    {
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            string lpReturnString, int nSize, string lpFilename);

        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString,
            string lpFilename);

        public static string GetString(string iniFile, string category, string key)
        {
            var defaultStr = "";
            // The empty default means a missing key or file gives back an empty string.
            return GetString(iniFile, category, key, defaultStr);
        }

        public static void WriteString(string iniFile, string category, string key, string value)
        {
            WritePrivateProfileString(category, key, value, iniFile);
        }

        public static string GetString(string iniFile, string category, string key, string defaultValue)
        {
            var result = new string(' ', 4096);
            GetPrivateProfileString(category, key, defaultValue, result, 4096, iniFile);
            // The array holds one null character, so the first piece is the text up to the native
            // terminator, with the unused space padding dropped.
            return result.Split(new char[1])[0];
        }

        public static List<string> GetKeys(string iniFile, string category)
        {
            var returns = new string(' ', 32768);
            // A null key asks for all key names in the section, written one after another, each
            // ending in a null, with an extra null after the last.
            GetPrivateProfileString(category, null, null, returns, 32768, iniFile);
            var result = new List<string>(returns.Split(new char[1]));
            // The last two pieces are the empty entry from the closing double null and the
            // leftover padding of spaces, so only names remain.
            result.RemoveRange(result.Count - 2, 2);
            return result;
        }

        public static List<string> GetCategories(string iniFile)
        {
            var returns = new string(' ', 65536);
            // A null section asks for every section name, in the same null-separated layout that
            // GetKeys trims.
            GetPrivateProfileString(null, null, null, returns, 65536, iniFile);
            var result = new List<string>(returns.Split(new char[1]));
            result.RemoveRange(result.Count - 2, 2);
            return result;
        }
    }
}
