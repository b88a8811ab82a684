/*
 * Wraps the Unicode Win32 private-profile functions to read and write INI-style files. Reads fill
 * a string with spaces to use as the output buffer, let the API write NUL-terminated text into it,
 * then split on NUL. A null key lists a section's keys, and a null section lists all section
 * names.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace WelraTix
{
    public static class IniFile
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true)]
        static extern Int32 GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault, String lpReturnString, Int32 nSize, String lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true)]
        static extern Int32 WritePrivateProfileString(String lpAppName, String lpKeyName, String lpString, String lpFilename);

        static public String GetString(String iniFile, String category, String key)
        {
            String sDefault = "";
            // Missing keys come back as an empty string.
            return GetString(iniFile, category, key, sDefault);
        }
        static public void WriteString(String iniFile, String category, String key, String value)
        {
            WritePrivateProfileString(category, key, value, iniFile);
        }
        static public String GetString(String iniFile, String category, String key, String defaultValue)
        {
            String buffer = new String(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue, buffer, 1024, iniFile);
            // The text before the first NUL is the value, and the trailing padding is dropped, so
            // "1\0" followed by spaces gives "1".
            return buffer.Split('\0')[0];
        }

        static public List<String> GetKeys(String iniFile, String category)
        {
            String buffer = new String(' ', 32768);
            GetPrivateProfileString(category, null, null, buffer, 32768, iniFile);
            List<string> keys = new List<string>(buffer.Split('\0'));
            // Names arrive as "a\0b\0\0" followed by padding, which splits into "a", "b", "" and
            // the spaces; the last two entries are removed.
            keys.RemoveRange(keys.Count - 2, 2);
            return keys;
        }
        static public List<String> GetCategories(String iniFile)
        {
            String buffer = new String(' ', 65536);
            GetPrivateProfileString(null, null, null, buffer, 65536, iniFile);
            List<string> Categories = new List<string>(buffer.Split('\0'));
            // This uses the same trimming as GetKeys, over a larger buffer for section names.
            Categories.RemoveRange(Categories.Count - 2, 2);
            return Categories;
        }
    }
}
