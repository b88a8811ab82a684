using System.Collections.Generic;

namespace ElleTix.Sys
{
    public static partial class Language
    {
        /// <summary>
        /// The languages the login offers: the screens' own, Vietnamese (Data\lang.dat only replaces
        /// captions within it).
        /// </summary>
        public static List<string> GetLangs()
        {
            return new List<string> { "Tiếng Việt" };
        }
    }
}
