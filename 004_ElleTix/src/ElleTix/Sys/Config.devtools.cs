using System.Reflection;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>The compiled screen code and the reload after the developer tools change the design.</summary>
    public partial class Config
    {
        /// <summary>The compiled screen code (SCONFIG 'CompliedCode'), or null when none is stored.</summary>
        public static Assembly GetCompiledCode()
        {
            if (codeAssembly == null && Db != null)
            {
                byte[] code = ConvertTo.Array(Db.GetFirstField("SELECT BLOBVALUE FROM SCONFIG WHERE NAME = 'CompliedCode'"));
                if (code != null && code.Length > 0) codeAssembly = Assembly.Load(code);
            }
            return codeAssembly;
        }
    }
}
