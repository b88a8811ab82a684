/*
 * Splits text on a chosen character ('&' unless given) into key=value pairs stored with
 * lower-cased, trimmed keys, and looks values up case-insensitively.
 */
using System;
using System.Collections.Generic;

namespace PrintProcessor
{
    class Queries
    {
        private Dictionary<string, string> dic;
        private Char splitChar = '&';
        public Queries(Char splitChar)
        {
            this.splitChar = splitChar;
        }

        public Queries() { }

        public void SetData(String url)
        {
            dic = new Dictionary<String, String>();
            //Lay parameters
            foreach (String s1 in url.Split(splitChar))
            {
                int p = s1.IndexOf('=');
                // A piece with no '=' or one that starts with '=' is dropped, and a repeated key
                // keeps its last value: "a=1&A=2" gives a → "2".
                if (p > 0)
                {
                    string key = s1.Substring(0, p).ToLower().Trim();
                    string val = p == s1.Length ? "" : s1.Substring(p + 1);
                    if (dic.ContainsKey(key))
                        dic[key] = val;
                    else
                        dic.Add(key, val);
                }
            }
        }

        public String GetValue(string key)
        {
            key = key.ToLower();
            // Before SetData has been called, every lookup returns an empty string.
            if (dic == null)
                return "";
            if (dic.ContainsKey(key))
                return dic[key];
            return "";
        }
    }
}
