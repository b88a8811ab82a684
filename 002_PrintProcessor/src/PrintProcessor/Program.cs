/*
 * Runs one request described in an XML file and saves the handler's reply beside it. Main
 * registers the command handlers, creates the shared OutputHelper and passes temp\<arg> under the
 * application folder to ProcessFile. ProcessFile reads NAME/VALUE/TYPE rows, sets the database
 * settings in Utils, splits the URL into a command and a query, and calls the handler's OnGet or
 * OnPost, which write into the shared output. Main then writes that output as UTF-8 to the input
 * path plus "_out".
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace PrintProcessor
{
    public class Program
    {
        static OutputHelper output;

        public static void Main(string[] args)
        {
           
            try
            {
                if (args.Length > 0)
                {
                    string arg = args[0];
                    Register();
                    string tempFile = Utils.GetAppPath() + "\\temp\\" + arg;
                    string outFile = tempFile + "_out";
                    try
                    {
                        output = new OutputHelper();
                        ProcessFile(tempFile);
                    }
                    catch (Exception ex)
                    {
                       
                        // The message and stack trace are appended to any output already built,
                        // and the reply file is still written.
                        output.writeSuccess();
                        output.builder.Append(ex.Message + "<br>" + ex.StackTrace);
                    }
                    // An existing output file is left as it is, and nothing is written.
                    if (System.IO.File.Exists(outFile))
                        return;
                    using (System.IO.StreamWriter _out = new StreamWriter(outFile, false, Encoding.UTF8))
                    {
                        _out.Write(output.GetOutput());
                        _out.Flush();
                        _out.Close();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private static void Register()
        {
            // Keys are matched against the URL path with its leading slash removed, so
            // "/printinvoice?..." reaches InvoiceHandler.
            Utils.RegisterHandler("printkitchen", typeof(UI.KitchenHandler));
            Utils.RegisterHandler("printinvoice", typeof(UI.InvoiceHandler));
            Utils.RegisterHandler("chuyenban", typeof(UI.ChuyenBanHandler));
        }
        private enum DataType
        {
            URL = 0,
            METHOD = 1,
            HEADER = 2,
            POST = 4,
            KEYCODE = 5,
            MACHINECODE = 6,
            EMBEDDED =7,
            DBPATH=8
        }
        private static string GetData(DataTable dt, DataType type)
        {
            // Only the first row of the given TYPE counts, and a missing type yields an empty
            // string.
            DataRow[] rs = dt.Select("TYPE=" + (int)type);
            return rs.Length > 0 ? rs[0]["VALUE"].ToString() : "";
        }
        private static void ProcessFile(string xmlFile)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("VALUE", typeof(string));
            dt.Columns.Add("TYPE", typeof(int));
            dt.TableName = "data";
            dt.ReadXml(xmlFile);

            string url = GetData(dt, DataType.URL);
            // A missing or any other METHOD value gives false, so the request goes down the POST
            // path.
            bool isGetMethod = GetData(dt, DataType.METHOD).ToLower() == "get";
            DataRow[] RSheaders = dt.Select("TYPE=" + ((int)DataType.HEADER));
            foreach (DataRow RSheader in RSheaders)
            {
                try
                {
                    // A header whose add throws is skipped, and the remaining headers still load.
                    output.httpHeaders.Add(RSheader["NAME"].ToString(), RSheader["VALUE"].ToString());
                }
                catch { };

            }

            string post = GetData(dt, DataType.POST);

            Utils.DatabasePath = GetData(dt, DataType.DBPATH);
            // These are set before the handler runs, and only the exact value "1" turns the
            // embedded flag on.
            Utils.UsingEmbbeded = GetData(dt, DataType.EMBEDDED)=="1";

            {
                // For example, "/printkitchen?id=5" gives pos 13, cmd "printkitchen" and query
                // "id=5"; a "?" at index 0, or no "?", leaves the whole URL as the command.
                int pos = url.IndexOf("?");
                string cmd = url;
                Queries query = new Queries();
                if (pos > 0)
                {
                    cmd = url.Substring(0, pos);
                    string paramQuery = url.Substring(pos + 1);
                    query.SetData(paramQuery);
                }
                if (cmd.StartsWith("/")) cmd = cmd.Substring(1);
                IHandler handler = Utils.CreateHandler(cmd);

                output.writeSuccess();
                if (handler == null)
                {
                    output.builder.AppendLine("Rất tiếc, không tìm thấy nội dung bạn cần");
                }
                else
                {

                    if (isGetMethod)
                        handler.OnGet(output, query);
                    else
                    {
                        // For a URL of length n, the substring drops all n characters, e.g.
                        // "/a?x" on "/a?xk=1" leaves "k=1".
                        if (post.StartsWith(url))
                            post = post.Substring(url.Length);
                        else
                        {
                            // Otherwise a body like "printkitchen?a=1" loses the command and "?"
                            // to leave "a=1", and any other body is parsed unchanged.
                            if (post.StartsWith(cmd + "?"))
                            {
                                post = post.Substring(cmd.Length + 1);
                            }
                               
                        }
                        Queries postData = new Queries();
                        postData.SetData(post);
                        handler.OnPost(output, query, postData);
                    }
                  
                }
            }
        }
    }
    /// <summary>
    /// Each handler writes its reply into the given OutputHelper, and OnPost also gets the parsed
    /// body.
    /// </summary>
    internal interface IHandler
    {
        void OnGet(OutputHelper p, Queries query);
        void OnPost(OutputHelper p, Queries query, Queries postData); 
    }
}
