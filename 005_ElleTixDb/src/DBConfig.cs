/*
 * Process-wide static settings: the shared Database used by rows, tables and procedures, plus the
 * current user's identity and flags.
 */
namespace ElleTix.Db
{
    public class DbConfig
    {
        public static Database Database
        {
            set
            {
                Db = value;
            }
        }
        internal static Database Db;
        /// <summary>
        /// Written into the USERCREATEDID and USERMODIFIEDID columns on save.
        /// </summary>
        public static string UserID = "";
        public static string UserName = "";
        public static bool IsAdmin = false;
        public static bool ToiUu = false;
        public static bool IsDev = false;
    }
}
