namespace ElleTix.Sys
{
    public partial class FilterAe
    {
        /// <summary>
        /// The obfuscator's string decryptor that FilterAe's code calls for its column captions.
        /// The hidden strings are not decoded: the caption is the key's number as text.
        /// </summary>
        internal static object j2NiijZzxKnYKAM4LLh(int key)
        {
            return key.ToString();
        }

        /// <summary>The same hidden-string table under the name FilterAe.SaveFilter.cs uses; not decoded either.</summary>
        internal static string GetString(int key)
        {
            return key.ToString();
        }
    }
}
