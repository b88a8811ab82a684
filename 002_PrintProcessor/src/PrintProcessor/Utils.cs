using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ElleTix.Db;

namespace PrintProcessor
{
    class Utils
    {
        /// <summary>
        /// Sử dụng giả lập, hay kết nối đến SQL SERVER
        /// </summary>
        public static bool UsingEmbbeded = true;
        /// <summary>
        /// Chứa các handler luôn sẵn sàng sử dụng
        /// </summary>
        private static Dictionary<String, Type> dicHandler = new Dictionary<string, Type>();

        /// <summary>
        /// Lấy đường dẫn thực trên máy đang chạy của file với đường dẫn tương đối
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static string GetRealPath(string relativePath)
        {
            relativePath = relativePath.Replace("/", "\\");
            if (!relativePath.StartsWith("\\"))
                relativePath = "\\" + relativePath;
            return GetAppPath() + "\\res" + relativePath;
        }

        public static string GetAppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static void RegisterHandler(string method, Type type)
        {
            // Methods are matched case-insensitively. The first registration wins, and later ones
            // for the same method are ignored.
            method = method.ToLower();
            if (!dicHandler.ContainsKey(method))
            {
                dicHandler.Add(method, type);
            }
        }

        public static Type GetHandler(string method)
        {
            method = method.ToLower();
            if (dicHandler.ContainsKey(method))
                return dicHandler[method];
            return null;
        }

        /// <summary>
        /// Tạo nội dung HTML thông qua việc thay thế dữ liệu vào template
        /// Ví dụ, nếu có [Username] trong template, và truyền vào Dictionary với key là: Username, thì Username sẽ được thay thế giá trị
        /// của key Username
        /// </summary>
        /// <param name="template"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string Replace(string template, Dictionary<String, string> dic)
        {
            foreach (string s in dic.Keys)
            {
                // Keys are replaced in dictionary order. A value that itself contains "[key]" can
                // be replaced again by a later key.
                template = template.Replace("[" + s + "]", dic[s]);
            }
            return template;
        }

        public static IHandler CreateHandler(string method)
        {
            Type t = GetHandler(method);
            if (t == null)
                return null;
            // Only the first public constructor is used, and it is called with no arguments. A
            // handler must therefore have a single public parameterless constructor.
            ConstructorInfo ci = t.GetConstructors()[0];
            IHandler obj = ci.Invoke(new object[] { }) as IHandler;
            return obj;
        }

        public static void WriteLog(string log)
        {
            try
            {
                File.AppendAllText(GetAppPath() + @"\data\log.txt", DateTime.Now.ToString("dd/MM/yyyy HH:mm") + ": " + log + Environment.NewLine);
            }
            catch { }
        }

        public static Database Db
        {
            get
            {
                // A new Database is built on every read of this property. Embedded mode passes an
                // empty host. A failed connection is only printed to the console; the object is
                // still returned.
                Database db = new Database(UsingEmbbeded ? "" : "localhost", "SYSDBA", "masterkey", DatabasePath);
                if (UsingEmbbeded)
                    db.UsingEmbedded = true;
                string error;
                if (!db.TryConnect(out error))
                {
                    Console.WriteLine("Unable to connect to database '" + DatabasePath + "', error: " + error);
                }
                return db;
            }
        }

        /// <summary>
        /// DatabasePath must be set before the first use of Db.
        /// </summary>
        public static String DatabasePath = "";
    }
}
