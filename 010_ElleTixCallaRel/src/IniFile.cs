/*
 * Reads and writes INI files through the Win32 profile-string functions in kernel32. Each reader
 * passes a buffer of spaces to GetPrivateProfileString and reads the result back from that buffer.
 * A single value ends at the first null character. Key and section lists come back as
 * null-separated names, and the readers strip the trailing pieces left by the final double null
 * and the unused padding.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ElleTix.CallaRel
{
    /// <summary>
    /// 操作副檔名為ini的靜態類別
    /// </summary>
    public static class IniFile
    {
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename);

        /// <summary>
        /// 讀取ini檔中特定分類的特定鍵值
        /// </summary>
        /// <param name="iniFile">ini檔名(包含完整路徑)</param>
        /// <param name="category">分類名稱</param>
        /// <param name="key">鍵值名稱</param>
        /// <returns>鍵值內容</returns>
        public static string GetString(string iniFile, string category, string key)
        {
            string strDefault = "";
            // An absent key yields an empty string.
            return GetString(iniFile, category, key, strDefault);
        }

        /// <summary>
        /// 寫入值到ini檔中的特定分類的特定鍵值
        /// </summary>
        /// <param name="iniFile">ini檔的檔名(包含完整路徑)</param>
        /// <param name="category">分類名稱</param>
        /// <param name="key">鍵值名稱</param>
        /// <param name="value">鍵值內容</param>
        public static void WriteString(string iniFile, string category, string key, string value)
        {
            // The Win32 return value is ignored, so a failed write is silent.
            WritePrivateProfileString(category, key, value, iniFile);
        }
        #region 讀取 / 寫入 ini 檔案

        /// <summary>
        /// 讀取ini檔中特定分類的特定鍵值
        /// </summary>
        /// <param name="iniFile">ini檔名(包含完整路徑)</param>
        /// <param name="category">分類名稱</param>
        /// <param name="key">鍵值名稱</param>
        /// <param name="defaultValue">預設傳回值</param>
        /// <returns>鍵值內容</returns>
        public static string GetString(string iniFile, string category, string key, string defaultValue)
        {
            string strTemp = new string(' ', 1024);
            // Values longer than 1023 characters are truncated by the 1024-character buffer.
            GetPrivateProfileString(category, key, defaultValue, strTemp, 1024, iniFile);
            // The API writes the value followed by a null. For example, "abc" leaves "abc\0" plus
            // the spaces, and the split keeps "abc".
            return strTemp.Split('\0')[0];
        }


        /// <summary>
        /// 取得特定分類中所有的鍵值
        /// </summary>
        /// <param name="iniFile">ini檔名(包含完整路徑)</param>
        /// <param name="category">分類名稱</param>
        /// <returns>鍵值陣列 (預設最多可傳回32768個鍵值)</returns>
        public static List<string> GetKeys(string iniFile, string category)
        {
            string strTemp = new string(' ', 32768);
            // A null key makes the API list every key in the section, each followed by a null,
            // with an extra null at the end.
            GetPrivateProfileString(category, null, null, strTemp, 32768, iniFile);

            List<string> strList = new List<string>(strTemp.Split('\0'));
            // For "a\0b\0\0" plus padding, the split gives "a", "b", "" and the space run.
            // Removing the last two entries leaves the key names.
            strList.RemoveRange(strList.Count - 2, 2);
            return strList;
        }
        

        /// <summary>
        /// 取得特定ini檔中所有的分類
        /// </summary>
        /// <param name="iniFile">ini檔名(包含完整路徑)</param>
        /// <returns>鍵值陣列 (預設最多可傳回65536個鍵值)</returns>
        public static List<string> GetCategories(string iniFile)
        {

            string strTemp = new string(' ', 65536);
            // A null section makes the API list every section name in the same
            // double-null-terminated form, and that form is trimmed below in the same way.
            GetPrivateProfileString(null, null, null, strTemp, 65536, iniFile);

            List<string> strList = new List<string>(strTemp.Split('\0'));
            strList.RemoveRange(strList.Count - 2, 2);
            return strList;
        }

        #endregion
    }
}
