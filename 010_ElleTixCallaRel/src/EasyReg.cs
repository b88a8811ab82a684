/*
 * Reads and writes named values under one registry subkey, "Software\" plus the product name,
 * beneath a root key that starts as the local machine hive and can be swapped through Key. Each
 * call opens the subkey afresh. SetValue creates the subkey when it is absent, while the readers
 * fall back to a default instead. The typed getters all go through GetValue and coerce the stored
 * object, returning a fixed fallback when the value is missing or does not parse.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ElleTix.CallaRel
{
	public class EasyReg
	{
        public static bool IsSubKeyExists()
        {
            RegistryKey key1 = key.OpenSubKey("Software\\" + subKey);
            bool result = (key1 != null);
            if (key1 != null)
                key1.Close();
            return result;
        }
        public static bool IsValueExists(string Name)
        {
            RegistryKey key1 = key.OpenSubKey(PathToSubKey);
            if (key1 == null)
                return false;
            object val = key1.GetValue(Name);
            key1.Close();
            return val != null;
        }
		private static RegistryKey key = Registry.LocalMachine;
		internal static string subKey = Application.ProductName;
        private static string PathToSubKey
        {
            get
            {
                return "Software\\"+subKey;
            }
        }
		public static void DeleteValue(string Name)
		{
			RegistryKey key1=key.OpenSubKey(PathToSubKey,true);
			if(key1==null)
				return;
			key1.DeleteValue(Name);
		}
		public static void SetValue(string Name,object Value)
		{
			// When the subkey is absent it is created and then reopened writable; if that still
			// yields null the write is dropped without an error.
			RegistryKey key1=key.OpenSubKey(PathToSubKey,true);
			if(key1==null)
			{
				key.CreateSubKey(PathToSubKey);
				key1=key.OpenSubKey(PathToSubKey,true);
			}
			if(key1==null)return;
			key1.SetValue(Name,Value);
			key1.Flush();
			key1.Close();
		}

		public static object GetValue(string Name,object DefaultValue)
		{
			RegistryKey key1=key.OpenSubKey(PathToSubKey);
			if(key1==null)
			{
				return DefaultValue;
			}
			return key1.GetValue(Name, DefaultValue);
		}

		public static int GetInt(string Name)
		{
			// Values stored as text, such as "42", reach int.Parse; text that does not parse, such
			// as "abc", falls through to 0, so a stored 0 cannot be told apart from a missing
			// value.
			object val=GetValue(Name,0);
			if(val is int)
				return (int)val;
			try
			{
				return int.Parse(val.ToString());
			}
			catch{ }
			return 0;
		}

        public static bool GetBool(string Name)
        {
            object val = GetValue(Name, false);
            if (val is bool)
                return (bool)val;
            try
            {
                return bool.Parse(val.ToString());
            }
            catch { }
            return false;
        }
        public static bool GetBoolDefaultTrue(string Name)
        {
            // Same as GetBool except that a missing key, a missing value or unparsable text all
            // yield true.
            object val = GetValue(Name, true);
            if (val is bool)
                return (bool)val;
            try
            {
                return bool.Parse(val.ToString());
            }
            catch { }
            return true;
        }
        public static string GetString(string Name)
        {
            // With no key or no value, the default false is returned as the string "False".
            object val = GetValue(Name, false);
            return val.ToString();
        }
        public static DateTime GetDate(string Name)
        {
            // Stored text is parsed with the current culture; a missing value or a parse failure
            // yields 1 January 1900.
            object val = GetValue(Name, new DateTime(1900, 1, 1));
            try
            {
                return DateTime.Parse(val.ToString());
            }
            catch { }
            return new DateTime(1900,1,1);
        }
		public static RegistryKey Key
		{
			get { return EasyReg.key; }
			set { EasyReg.key = value; }
		}
	}
}
