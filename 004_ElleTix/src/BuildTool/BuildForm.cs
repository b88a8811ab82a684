/*
 * Reads the stored C# code of tables, forms, shared code and reports from the database, then
 * either writes it out as a source folder or compiles it into one assembly that is saved back to
 * the database. The dialog starts a BackgroundWorker when shown, and Worker_DoWork runs ItemsSql
 * once. In export mode each row becomes .cs and .Designer.cs files through WriteIfChanged;
 * otherwise AddSources collects merged sources in memory. Both modes add one more source built by
 * BuildTablesCode from schema, config, report and menu tables. Export ends by writing a .no1cfg
 * XML list of the written files, while compiling hands every source to CompileAndSave; progress
 * reaches the form through Invoke.
 */
using ElleTix.Db;
using ElleTix.Utils;
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;

namespace BuildTool
{
    internal partial class BuildForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Created in BuildForm_Shown, so the work starts only once the dialog is visible.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        /// <summary>
        /// Chooses the path of Worker_DoWork: true writes files to sourceFolder, false compiles and
        /// stores the assembly.
        /// </summary>
        private bool exportSources;
        /// <summary>
        /// Set only in export mode; WriteIfChanged and AddFileRow build paths from it and are
        /// reached only on that path.
        /// </summary>
        private string sourceFolder;

        /// <summary>
        /// One result set for all objects, with column names taken from the first SELECT. OBJTYPE
        /// marks the source: 0 table description, 1 form, 2 the SharedCode config blob, 3 report.
        /// For forms and reports DESCRIPTION holds their NAME and NAME holds CLASSNAME; for the
        /// config row CODE holds BLOBVALUE.
        /// </summary>
        const string ItemsSql = "SELECT ID, DESCRIPTION, NAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 0 AS OBJTYPE, 0 AS DATATYPE, 0 AS LOAI, '' AS STABLEDESCID FROM STABLEDESC\r\n" +
                "UNION ALL\r\n" +
                "SELECT ID, NAME, CLASSNAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 1, 0, LOAI, STABLEDESCID FROM SFORM WHERE CODE IS NOT NULL OR TSCODE IS NOT NULL\r\n" +
                "UNION ALL\r\n" +
                "SELECT ID, '', NAME, BLOBVALUE, NULL, NULL, NULL, 2, DATATYPE, 0, '' FROM SCONFIG WHERE NAME = 'SharedCode' AND BLOBVALUE IS NOT NULL\r\n" +
                "UNION ALL\r\n" +
                "SELECT ID, NAME, CLASSNAME, CODE, NULL, NULL, NULL, 3, 0, 0, '' FROM SREPORT WHERE CODE IS NOT NULL";

        /// <summary>
        /// With export the stored code is written out as a source project (Src\&lt;database&gt;\code\);
        /// without it the code is compiled and the assembly stored back in SCONFIG 'CompliedCode'.
        /// </summary>
        public BuildForm(bool export)
        {
            InitializeComponent();
            exportSources = export;
            // Compile mode needs no folder, so sourceFolder stays null.
            if (!export) return;
            // The folder is created up front so later File.WriteAllText calls into it do not fail;
            // CreateDirectory does nothing if it already exists.
            sourceFolder = ResolveProjectFolder() + "code\\";
            Directory.CreateDirectory(sourceFolder);
        }

        /// <summary>
        /// Returns the project folder itself, without the "code\" subfolder that the constructor
        /// appends.
        /// </summary>
        internal static string ResolveSourceFolder()
        {
            return ResolveProjectFolder();
        }

        /// <summary>
        /// Maps the current database name to a folder under StartupPath\Src\ that ends in a
        /// backslash.
        /// </summary>
        internal static string ResolveProjectFolder()
        {
            string srcRoot = Application.StartupPath + "\\Src\\";
            string name = ElleTix.Sys.Config.DbAccess.DatabaseName;
            // A database kept in the program's own Database folder is named by its file name
            // alone, e.g. ...\Database\shop.fdb gives Src\shop\.
            if (name.StartsWith(Application.StartupPath + "\\Database\\"))
            {
                name = Path.GetFileNameWithoutExtension(name);
            }
            else
            {
                // Any other path is flattened into one folder name: D:\Data\shop.fdb gives
                // directory D:\Data, then D_\Data, then D__Data, and with the file name
                // Src\D__Datashop\.
                string directory = Path.GetDirectoryName(name);
                directory = directory.Replace(":", "_");
                name = directory.Replace("\\", "_") + Path.GetFileNameWithoutExtension(name);
            }
            return srcRoot + name + "\\";
        }

        /// <summary>
        /// Starting the worker here rather than in the constructor lets the progress bar paint
        /// before the work begins.
        /// </summary>
        private void BuildForm_Shown(object sender, EventArgs e)
        {
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread once Worker_DoWork returns or throws; setting DialogResult closes
        /// the modal dialog.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only an exception from the worker ends up here; compile errors are shown inside
            // CompileAndSave and still lead to OK.
            if (e.Error != null)
            {
                ElleTix.Sys.Msg.ShowError(e.Error.Message);
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Called from the worker thread, so the values are packed into a ProgressState and applied
        /// on the UI thread.
        /// </summary>
        private void ReportProgress(string status, int value)
        {
            ProgressState state = new ProgressState();
            state.status = status;
            state.value = value;
            state.owner = this;
            // Invoke blocks the worker until the label and bar are updated, so progress calls
            // happen in order.
            Invoke(new MethodInvoker(state.ApplyProgress));
        }

        /// <summary>
        /// Reads all items, handles each row by mode, adds the generated tables code, and then
        /// either saves the export list or compiles.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string sql = ItemsSql;
            DataTable items = ElleTix.Sys.Config.DbAccess.GetTable(sql);
            List<string> sources = new List<string>();
            DataTable files = new DataTable();
            files.Columns.Add("FILENAME", typeof(string));
            files.Columns.Add("FILETIME", typeof(DateTime));
            int index = 0;
            string code = null;
            // Progress is reported only in export mode; index counts every row, including skipped
            // ones, so the percentage reaches 100 on the last row, e.g. row 3 of 12 gives 300 / 12
            // = 25.
            foreach (DataRow row in items.Rows)
            {
                index++;
                // Compile mode only gathers merged code for each row; no files are written and no
                // file list is kept.
                if (!exportSources)
                {
                    AddSources(row, sources);
                    continue;
                }
                string name = row["NAME"].ToString();
                ReportProgress(row["DESCRIPTION"].ToString(), index * 100 / items.Rows.Count);
                // An empty NAME happens for forms without a class name; those tied to a table are
                // named by table name plus LOAI, and the rest are skipped.
                if (name.Length == 0)
                {
                    string tableId = row["STABLEDESCID"].ToString();
                    if (tableId.Length == 0) continue;
                    name = ElleTix.Sys.Config.GetTableByID(tableId).NAME + row["LOAI"].ToString();
                }
                // Rows with no CODE are skipped entirely, so their TSCODE is not exported either.
                if (row["CODE"] == DBNull.Value) continue;
                code = ElleTix.Utils.ConvertTo.StringEx((byte[])row["CODE"]);
                if (code.Length > 0)
                {
                    // Designer code is stored without its class wrapper, so it is wrapped below in
                    // a partial class whose name comes from the main code.
                    string design = row["DESIGNCODE"] == DBNull.Value ? "" : ElleTix.Utils.ConvertTo.StringEx((byte[])row["DESIGNCODE"]);
                    string fileName = name + ".cs";
                    WriteIfChanged(fileName, code);
                    AddFileRow(files, fileName);
                    if (design.Length > 0)
                    {
                        // GetClassName returns the rest of the class line, so any base list after
                        // a colon stays in this header.
                        design = "using ElleTix.Sys;" + Environment.NewLine + "namespace MelvoBex" + Environment.NewLine + "{public partial class " + GetClassName(code) + Environment.NewLine + "{" + Environment.NewLine + design + Environment.NewLine + "}" + Environment.NewLine + "}";
                        WriteIfChanged(name + ".Designer.cs", design);
                    }
                }
                // The Ts part is exported only after the main code; it becomes <name>Ts.cs and
                // <name>Ts.Designer.cs.
                if (row["TSCODE"] == DBNull.Value) continue;
                string tsCode = ElleTix.Utils.ConvertTo.StringEx((byte[])row["TSCODE"]);
                if (tsCode.Length <= 0) continue;
                string tsDesign = row["TSDESIGNCODE"] == DBNull.Value ? "" : ElleTix.Utils.ConvertTo.StringEx((byte[])row["TSDESIGNCODE"]);
                string tsFileName = name + "Ts.cs";
                WriteIfChanged(tsFileName, tsCode);
                AddFileRow(files, tsFileName);
                if (tsDesign.Length <= 0) continue;
                // The Ts designer class name comes from the main code, not from tsCode; the text
                // before any colon gets the Ts suffix, e.g. "OrderForm : BaseForm" becomes
                // OrderFormTs.
                string className = GetClassName(code);
                if (className.Contains(":"))
                {
                    className = className.Substring(0, className.IndexOf(":")).Trim();
                }
                tsDesign = "using ElleTix.Sys;" + Environment.NewLine + "namespace MelvoBex" + Environment.NewLine + "{public partial class " + className + "Ts" + Environment.NewLine + "{" + Environment.NewLine + tsDesign + Environment.NewLine + "}" + Environment.NewLine + "}";
                WriteIfChanged(name + "Ts.Designer.cs", tsDesign);
            }
            ReportProgress("Kết thúc...", 100);
            // The generated tables source goes through the same step as the stored code: a file in
            // export mode, one more compile input otherwise.
            string tablesCode = BuildTablesCode(items);
            if (exportSources)
            {
                WriteIfChanged("Tables.cs", tablesCode);
                // The list holds only the main and Ts .cs files, each with the write time it had
                // after WriteIfChanged, so unchanged files keep their earlier time.
                string configFile = Path.Combine(ResolveProjectFolder(), ".no1cfg");
                // DataTable.WriteXml needs a table name to write the table.
                files.TableName = "Config";
                files.WriteXml(configFile);
            }
            else
            {
                sources.Add(tablesCode);
            }
            // Export stops here; compiling also needs at least one source, and the tables code
            // alone already makes the count positive.
            if (sources.Count <= 0 || exportSources) return;
            ReportProgress("Đóng gói...", 100);
            // The compiler gives no steps to report, so the bar switches to marquee for the rest
            // of the work.
            Invoke(new MethodInvoker(ShowMarquee));
            CompileAndSave(sources.ToArray());
        }

        /// <summary>
        /// Must be called after the file is written, because it reads that file's LastWriteTime.
        /// </summary>
        private void AddFileRow(DataTable table, string fileName)
        {
            string path = sourceFolder + fileName;
            DataRow row = table.NewRow();
            row["FILENAME"] = fileName;
            row["FILETIME"] = new FileInfo(path).LastWriteTime;
            table.Rows.Add(row);
        }

        /// <summary>
        /// Takes the first line with " class " after its first character and returns the trimmed
        /// rest, e.g. "public partial class OrderForm : BaseForm" gives "OrderForm : BaseForm"; a
        /// line starting with "class " is not matched, and with no match the result is empty.
        /// </summary>
        private string GetClassName(string code)
        {
            string[] lines = Regex.Split(code, "\r\n|\r|\n");
            for (int index = 0; index < lines.Length; index++)
            {
                string line = lines[index];
                int position = line.IndexOf(" class ");
                if (position > 0)
                {
                    return line.Substring(position + 7).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Writes only when the file is missing or its text differs, so unchanged files keep their
        /// timestamps for the list in .no1cfg.
        /// </summary>
        private void WriteIfChanged(string fileName, string content)
        {
            string path = sourceFolder + fileName;
            bool changed = true;
            if (File.Exists(path))
            {
                changed = File.ReadAllText(path) != content;
            }
            if (!changed) return;
            File.WriteAllText(path, content);
        }

        /// <summary>
        /// Builds one source in the generated namespace holding constant classes (Tables, TableIds,
        /// Forms, Menus, Functions, Reports), a SystemConfig class of static config properties, and
        /// an enum plus typed row class for each table.
        /// </summary>
        private string BuildTablesCode(DataTable items)
        {
            StringBuilder tableIds = new StringBuilder();
            StringBuilder tables = new StringBuilder();
            StringBuilder systemConfig = new StringBuilder();
            StringBuilder forms = new StringBuilder();
            StringBuilder functions = new StringBuilder();
            StringBuilder reports = new StringBuilder();
            StringBuilder menus = new StringBuilder();
            DataTable functionTable = ElleTix.Sys.Config.DbAccess.GetTable("SELECT Name, ID FROM sFunction");
            tableIds.AppendLine("public class TableIds");
            tableIds.AppendLine("{");
            tables.AppendLine("public class Tables");
            tables.AppendLine("{");
            systemConfig.AppendLine("public class SystemConfig : DbMapping.BaseSystemConfig");
            systemConfig.AppendLine("{");
            forms.AppendLine("public class Forms");
            forms.AppendLine("{");
            functions.AppendLine("public class Functions");
            functions.AppendLine("{");
            menus.AppendLine("public class Menus");
            menus.AppendLine("{");
            reports.AppendLine("public class Reports");
            reports.AppendLine("{");
            // Each function name is split on spaces, each word goes through LoaiBoDauTiengViet and
            // UpperFirstChar, and the words are joined without separators to form the field name;
            // the value is the function ID.
            foreach (DataRow row in functionTable.Rows)
            {
                string name = row["NAME"].ToString();
                string[] words = name.Split(' ');
                name = "";
                foreach (string word in words)
                {
                    name = name + ElleTix.Sys.UiUtils.UpperFirstChar(ElleTix.Sys.DbUtils.LoaiBoDauTiengViet(word));
                }
                functions.AppendLine("public static string " + name + " = \"" + row["ID"].ToString() + "\";");
            }
            StringBuilder rowClasses = new StringBuilder();
            // Only OBJTYPE 0 and 1 rows add constants here and OBJTYPE 2 adds a config property;
            // report rows are ignored because reports are read by their own query below.
            foreach (DataRow row in items.Rows)
            {
                int objType = ElleTix.Utils.ConvertTo.Int(row["OBJTYPE"]);
                if (objType == 0)
                {
                    string tableName = row["NAME"].ToString();
                    tables.AppendLine("public const string [Item] = \"[Item]\";".Replace("[Item]", tableName));
                    // The trailing Replace runs on the whole tableIds builder and fills the ID
                    // placeholder that was just appended.
                    tableIds.AppendLine("public const string [Item] = \"[ItemId]\";".Replace("[Item]", tableName)).Replace("[ItemId]", row["ID"].ToString());
                    // Tables with no column info get their name and ID constants but no enum or
                    // row class.
                    Dictionary<string, SCOLUMNRow> columns = ElleTix.Sys.Config.GetColumns(tableName);
                    if (columns != null)
                    {
                        StringBuilder enumCode = new StringBuilder();
                        StringBuilder rowCode = new StringBuilder();
                        // The fixed template name is replaced with the table name, so a table
                        // ORDERS gives ORDERSRow : BaseRow<ORDERSInfo> with constructors from a
                        // DataRow, from nothing and from an ID.
                        rowCode.AppendLine("public class DNHOMKHACHHANGRow:BaseRow<DNHOMKHACHHANGInfo>".Replace("DNHOMKHACHHANG", tableName));
                        rowCode.AppendLine("{");
                        rowCode.AppendLine("        public DNHOMKHACHHANGRow(DataRow r) : base(r, \"DNHOMKHACHHANG\") { }".Replace("DNHOMKHACHHANG", tableName));
                        rowCode.AppendLine("        public DNHOMKHACHHANGRow():base(\"DNHOMKHACHHANG\") { }".Replace("DNHOMKHACHHANG", tableName));
                        rowCode.AppendLine("        public DNHOMKHACHHANGRow(string ID) : base(ID, \"DNHOMKHACHHANG\") { }".Replace("DNHOMKHACHHANG", tableName));
                        enumCode.AppendLine("public enum " + tableName + "Info");
                        enumCode.AppendLine("{");
                        int columnIndex = 0;
                        // ID and STATUS are written for every table, ahead of the columns from the
                        // column list.
                        rowCode.AppendLine("public String ID\r\n        {\r\n           get { return ConvertTo.String(this[\"ID\"]); }\r\n           set { this[\"ID\"] = value; }\r\n        }\r\npublic int STATUS\r\n        {\r\n           get { return ConvertTo.Int(this[\"STATUS\"]); }\r\n           set { this[\"STATUS\"] = value; }\r\n        }\r\n");
                        // The enum starts with ID and STATUS; a trailing comma is legal in a C#
                        // enum, so a table with no columns still compiles.
                        enumCode.AppendLine("ID, STATUS, ");
                        foreach (SCOLUMNRow column in columns.Values)
                        {
                            // Every column but the last gets a comma, so with columns A, B the
                            // enum body reads ID, STATUS, A, B.
                            enumCode.AppendLine("        " + column.NAME + (columnIndex < columns.Values.Count - 1 ? "," : ""));
                            columnIndex++;
                            FbDbType columnType = ElleTix.Sys.Config.GetColumnType(tableName, column.NAME);
                            rowCode.AppendLine(BuildPropertyCode(column.NAME, columnType));
                        }
                        enumCode.AppendLine("}");
                        rowCode.AppendLine("}");
                        rowClasses.AppendLine(enumCode.ToString());
                        rowClasses.AppendLine(rowCode.ToString());
                    }
                }
                else if (objType == 1)
                {
                    string formName = row["NAME"].ToString();
                    if (formName.Length > 0)
                    {
                        string formId = row["ID"].ToString();
                        forms.AppendLine("public const string [Item] = \"[ID]\";".Replace("[Item]", formName).Replace("[ID]", formId));
                    }
                }
                else if (objType == 2)
                {
                    systemConfig.AppendLine(BuildConfigProperty(row));
                }
            }
            // Forms of FORMTYPE 0 also get a constant named table name + LOAI + "Ae", keyed by
            // form ID.
            foreach (string formId in ElleTix.Sys.Config.Forms.Keys)
            {
                SFORMRow form = ElleTix.Sys.Config.Forms[formId];
                if (form.FORMTYPE != 0) continue;
                string formName = ElleTix.Sys.Config.GetTableByID(form.STABLEDESCID).NAME + form.LOAI.ToString() + "Ae";
                forms.AppendLine("public const string [Item] = \"[ID]\";".Replace("[Item]", formName).Replace("[ID]", formId));
            }
            // Every config entry except SharedCode and names containing "-" becomes a SystemConfig
            // property; BuildConfigProperty reads only the Name and DataType columns.
            DataTable configTable = ElleTix.Sys.Config.DbAccess.GetTable("SELECT ID, NAME, BLOBVALUE, NULL, 2, DATATYPE, CONTROLTYPE FROM SCONFIG WHERE NAME <> 'SharedCode' AND NAME NOT LIKE '%-%'");
            foreach (DataRow row in configTable.Rows)
            {
                systemConfig.AppendLine(BuildConfigProperty(row));
            }
            // The length function differs by server: LEN on SQL Server and CHARACTER_LENGTH
            // otherwise; either way reports without a class name are left out.
            string reportSql = "SELECT ID, CLASSNAME FROM SREPORT WHERE CHARACTER_LENGTH(CLASSNAME) > 0";
            if (ElleTix.Sys.Config.DbAccess.IsSqlServer)
            {
                reportSql = "SELECT ID, CLASSNAME FROM SREPORT WHERE LEN(CLASSNAME) > 0";
            }
            DataTable reportTable = ElleTix.Sys.Config.DbAccess.GetTable(reportSql);
            foreach (DataRow row in reportTable.Rows)
            {
                reports.AppendLine(BuildReportConstant(row));
            }
            // Menus with an empty MenuCode get no constant.
            DataTable menuTable = ElleTix.Sys.Config.DbAccess.GetTable("SELECT ID, MenuCode FROM sMenu");
            foreach (DataRow row in menuTable.Rows)
            {
                string menuCode = row["MenuCode"].ToString();
                if (menuCode.Length <= 0) continue;
                menus.AppendLine("public const string [MenuCode] = \"[ID]\";".Replace("[MenuCode]", menuCode).Replace("[ID]", row["ID"].ToString()));
            }
            systemConfig.AppendLine("}");
            tables.AppendLine("}");
            forms.AppendLine("}");
            functions.AppendLine("}");
            reports.AppendLine("}");
            menus.AppendLine("}");
            tableIds.AppendLine("}");
            StringBuilder result = new StringBuilder();
            result.AppendLine("using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing DbMapping;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;");
            result.AppendLine("namespace MelvoBex");
            result.AppendLine("{");
            // All class blocks go inside one namespace in this fixed order, after a fixed using
            // list that the generated code relies on.
            result.AppendLine(tables.ToString() + Environment.NewLine + systemConfig.ToString() + Environment.NewLine + tableIds.ToString() + Environment.NewLine + forms.ToString() + Environment.NewLine + menus.ToString() + Environment.NewLine + functions.ToString() + Environment.NewLine + rowClasses.ToString() + Environment.NewLine + reports.ToString());
            result.AppendLine("}");
            return result.ToString();
        }

        /// <summary>
        /// Gives one constant per report, e.g. class name SalesReport and ID 12 give public const
        /// string SalesReport = "12";.
        /// </summary>
        private string BuildReportConstant(DataRow row)
        {
            string className = row["CLASSNAME"].ToString();
            string id = row["ID"].ToString();
            return "public const string [Item] = \"[ID]\";".Replace("[Item]", className).Replace("[ID]", id);
        }

        /// <summary>
        /// Emits one row-class property of the C# type chosen by MapFbTypeToCode, read through the
        /// matching ConvertTo method, e.g. a Decimal column AMOUNT gives public Decimal AMOUNT with
        /// get ConvertTo.Decimal(this["AMOUNT"]) and a plain setter.
        /// </summary>
        private string BuildPropertyCode(string name, FbDbType type)
        {
            byte code = MapFbTypeToCode(type);
            string typeName;
            string convertName;
            switch (code)
            {
                case 0:
                    {
                        typeName = "DateTime";
                        convertName = "Date";
                        break;
                    }
                case 1:
                    {
                        typeName = "Boolean";
                        convertName = "Bool";
                        break;
                    }
                case 3:
                    {
                        typeName = "Decimal";
                        convertName = "Decimal";
                        break;
                    }
                case 4:
                    {
                        typeName = "String";
                        convertName = "String";
                        break;
                    }
                case 7:
                    {
                        typeName = "int";
                        convertName = "Int";
                        break;
                    }
                case 8:
                    {
                        typeName = "Int64";
                        convertName = "Long";
                        break;
                    }
                default:
                    {
                        typeName = "byte[]";
                        convertName = "Array";
                        break;
                    }
            }
            // Codes 6 and anything not listed above fall to byte[] read through ConvertTo.Array.
            string result = "        public " + typeName + " " + name + Environment.NewLine;
            result = result + "        {" + Environment.NewLine;
            result = result + "           get { return ConvertTo." + convertName + "(this[\"" + name + "\"]); }" + Environment.NewLine;
            result = result + "           set { this[\"" + name + "\"] = value; }" + Environment.NewLine;
            result = result + "        }" + Environment.NewLine;
            return result;
        }

        /// <summary>
        /// Groups Firebird types into the codes used by BuildPropertyCode: 0 dates and times, 1
        /// boolean, 3 decimal and floating types, 4 text and Guid, 6 binary and unknown, 7 Integer
        /// and SmallInt, 8 BigInt; 2 and 5 are never returned.
        /// </summary>
        internal static byte MapFbTypeToCode(FbDbType type)
        {
            byte code;
            switch (type)
            {
                case FbDbType.Array:
                    {
                        code = 6;
                        break;
                    }
                case FbDbType.BigInt:
                    {
                        code = 8;
                        break;
                    }
                case FbDbType.Binary:
                    {
                        code = 6;
                        break;
                    }
                case FbDbType.Boolean:
                    {
                        code = 1;
                        break;
                    }
                case FbDbType.Char:
                    {
                        code = 4;
                        break;
                    }
                case FbDbType.Date:
                    {
                        code = 0;
                        break;
                    }
                case FbDbType.Decimal:
                    {
                        code = 3;
                        break;
                    }
                case FbDbType.Double:
                    {
                        code = 3;
                        break;
                    }
                case FbDbType.Float:
                    {
                        code = 3;
                        break;
                    }
                case FbDbType.Guid:
                    {
                        code = 4;
                        break;
                    }
                case FbDbType.Integer:
                    {
                        code = 7;
                        break;
                    }
                case FbDbType.Numeric:
                    {
                        code = 3;
                        break;
                    }
                case FbDbType.SmallInt:
                    {
                        code = 7;
                        break;
                    }
                case FbDbType.Text:
                    {
                        code = 4;
                        break;
                    }
                case FbDbType.Time:
                    {
                        code = 0;
                        break;
                    }
                case FbDbType.TimeStamp:
                    {
                        code = 0;
                        break;
                    }
                case FbDbType.VarChar:
                    {
                        code = 4;
                        break;
                    }
                default:
                    {
                        code = 6;
                        break;
                    }
            }
            return code;
        }

        /// <summary>
        /// Emits one static SystemConfig property that reads and writes the config value by its
        /// stored name and item type.
        /// </summary>
        private string BuildConfigProperty(DataRow row)
        {
            // A NULL DataType is treated as Int, and an unknown value also yields an int property
            // through the default case.
            ConfigItemType itemType = row["DataType"] == DBNull.Value ? ConfigItemType.Int : (ConfigItemType)(int)row["DataType"];
            string typeName;
            string convertName;
            string code = "public static [retType] [ProperyName]\r\n{\r\nget { return ConvertTo.[ConvertTo](GetValue(\"[Name]\", DbMapping.ConfigItemType.Text)); }\r\nset { SetValue(\"[Name]\", value, DbMapping.ConfigItemType.Text); }\r\n}";
            switch (itemType)
            {
                case ConfigItemType.Int:
                    typeName = "int";
                    convertName = "Int";
                    break;
                case ConfigItemType.String:
                    typeName = "string";
                    convertName = "String";
                    break;
                case ConfigItemType.Decimal:
                    typeName = "Decimal";
                    convertName = "Decimal";
                    break;
                case ConfigItemType.Text:
                    typeName = "string";
                    convertName = "String";
                    break;
                case ConfigItemType.DateTime:
                    typeName = "DateTime";
                    convertName = "Date";
                    break;
                case ConfigItemType.Binary:
                    typeName = "byte[]";
                    convertName = "Array";
                    break;
                default:
                    typeName = "int";
                    convertName = "Int";
                    break;
            }
            // The property name drops spaces but GetValue keeps the original name, e.g. "Tax Rate"
            // of type Decimal gives public static Decimal TaxRate over GetValue("Tax Rate",
            // DbMapping.ConfigItemType.Decimal).
            code = code.Replace("[ProperyName]", row["Name"].ToString().Replace(" ", ""));
            code = code.Replace("[Name]", row["Name"].ToString());
            // Both the getter and the setter in the template name ConfigItemType.Text, so this one
            // replacement sets the real item type in both.
            code = code.Replace("ConfigItemType.Text", "ConfigItemType." + itemType.ToString());
            code = code.Replace("[retType]", typeName);
            code = code.Replace("[ConvertTo]", convertName);
            return code;
        }

        /// <summary>
        /// Returns the main or Ts code with its designer code placed right after the second "{",
        /// which in stored code sits after the namespace brace and the class brace.
        /// </summary>
        private string MergeSource(DataRow row, bool ts)
        {
            object codeValue = row[ts ? "TSCODE" : "CODE"];
            if (codeValue == DBNull.Value) return "";
            string code = ElleTix.Utils.ConvertTo.StringEx((byte[])codeValue);
            // An empty result tells AddSources to add nothing for this part.
            if (code.Length == 0) return "";
            object designValue = row[ts ? "TSDESIGNCODE" : "DESIGNCODE"];
            string design = designValue == DBNull.Value ? "" : ElleTix.Utils.ConvertTo.StringEx((byte[])designValue);
            // Without designer code the stored code is compiled as it is.
            if (design.Length == 0) return code;
            int position = code.IndexOf("{");
            // Code with fewer than two braces after the first character yields an empty string, so
            // that item is left out of the compile.
            if (position <= 0) return "";
            position = code.IndexOf("{", position + 1);
            if (position <= 0) return "";
            return code.Substring(0, position + 1) + Environment.NewLine + design + code.Substring(position + 2);
        }

        /// <summary>
        /// A row can give zero, one or two sources: the main code and the Ts code, each merged with
        /// its designer part.
        /// </summary>
        private void AddSources(DataRow row, List<string> sources)
        {
            string code = MergeSource(row, false);
            if (code.Length > 0) sources.Add(code);
            string tsCode = MergeSource(row, true);
            if (tsCode.Length > 0) sources.Add(tsCode);
        }

        /// <summary>
        /// Compiles all sources into one library file with the C# CodeDom provider, shows the
        /// errors if any, and otherwise stores the library bytes in the SCONFIG row named
        /// CompliedCode.
        /// </summary>
        private void CompileAndSave(string[] sources)
        {
            CSharpCodeProvider provider = new CSharpCodeProvider();
            CompilerParameters parameters = new CompilerParameters();
            // WIN is defined for conditional blocks in the stored code, and /unsafe lets that code
            // use unsafe blocks.
            parameters.CompilerOptions = "/define:WIN /unsafe";
            parameters.IncludeDebugInformation = false;
            parameters.ReferencedAssemblies.Add("System.Drawing.dll");
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "FirebirdSql.Data.FirebirdClient.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "ElleTix.Utils.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "ElleTix.Sys.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "ElleTix.Sys.Ts.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "Aspose.Cells.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "ElleTix.PluginHelper.dll"));
            parameters.ReferencedAssemblies.Add("System.Xml.dll");
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "DbMapping.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "ElleTix.Db.dll"));
            parameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Data.dll");
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "FastReport.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "SourceGrid.dll"));
            parameters.ReferencedAssemblies.Add(Path.Combine(Application.StartupPath, "FastColoredTextBox.Dll"));
            string zkemPath = Application.StartupPath + "\\Interop.zkemkeeper.dll";
            if (File.Exists(zkemPath))
            {
                parameters.ReferencedAssemblies.Add(zkemPath);
            }
            // Extra references come from the comma-separated CustomDll key in section DATA; a name
            // found in the program folder is used by full path, otherwise it is passed as written.
            string iniPath = Application.StartupPath + "\\Data\\app.dat";
            string customDlls = ElleTix.Sys.IniFile.GetString(iniPath, "DATA", "CustomDll");
            if (customDlls.Length > 0)
            {
                string[] dlls = customDlls.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string dll in dlls)
                {
                    string dllPath = Path.Combine(Application.StartupPath, dll.Trim());
                    if (File.Exists(dllPath))
                        parameters.ReferencedAssemblies.Add(dllPath);
                    else
                        parameters.ReferencedAssemblies.Add(dll);
                }
            }
            parameters.ReferencedAssemblies.Add(Application.StartupPath + "\\ComponentFactory.Krypton.Toolkit.dll");
            parameters.ReferencedAssemblies.Add(Application.StartupPath + "\\ComponentFactory.Krypton.Navigator.dll");
            // 004, 006 and 009 build into the one ElleTix.Sys.dll, so assembly files named above are looked up
            // in the program's folder (the application base) and those that do not exist (ElleTix.Sys.Ts.dll)
            // are left out; their classes are in ElleTix.Sys.dll.
            for (int i = parameters.ReferencedAssemblies.Count - 1; i >= 0; i--)
            {
                string reference = parameters.ReferencedAssemblies[i];
                if (!Path.IsPathRooted(reference) || File.Exists(reference)) continue;
                reference = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(reference.Replace('\\', '/')));
                if (File.Exists(reference)) parameters.ReferencedAssemblies[i] = reference;
                else parameters.ReferencedAssemblies.RemoveAt(i);
            }
            // The library must go to a file, because on success its bytes are read back from
            // PathToAssembly.
            parameters.GenerateInMemory = false;
            parameters.GenerateExecutable = false;
            // The generated source files are kept until the end, because error reporting reads
            // them by error.FileName and error.Line.
            parameters.TempFiles.KeepFiles = true;
            CompilerResults results = provider.CompileAssemblyFromSource(parameters, sources);
            StringBuilder errors = new StringBuilder();
            // Warnings are never reported, and with no errors the library is saved even if
            // warnings exist.
            if (results.Errors.HasErrors)
            {
                foreach (CompilerError error in results.Errors)
                {
                    if (error.IsWarning) continue;
                    // Errors not tied to a source file, such as a missing reference, are listed by
                    // their text alone.
                    if (error.FileName.Length == 0)
                    {
                        errors.AppendLine(error.ErrorText);
                        continue;
                    }
                    string source = File.ReadAllText(error.FileName);
                    // The class name is the text from the first "class " up to the next "{"; an
                    // error in a file where "class " is missing or at its very start is not
                    // reported.
                    int classPosition = source.IndexOf("class ");
                    if (classPosition <= 0) continue;
                    int bracePosition = source.IndexOf("{", classPosition);
                    string className = "";
                    if (bracePosition > classPosition)
                    {
                        className = source.Substring(classPosition, bracePosition - classPosition).Trim();
                    }
                    errors.AppendLine(string.Format("Error ({0}): {1} - {2}", error.ErrorNumber, error.ErrorText, className));
                    // Reads the failing line by its 1-based number; any failure reading it is
                    // ignored and only the line text is left out.
                    try
                    {
                        errors.AppendLine("---> " + File.ReadAllLines(error.FileName)[error.Line - 1].Trim());
                    }
                    catch { }
                }
            }
            // With any error nothing is written to the database and the stored library stays as it
            // was.
            if (errors.Length > 0)
            {
                ElleTix.Sys.Msg.ShowError(errors.ToString());
            }
            else
            {
                // An UPDATE changes only an existing CompliedCode row; if there is none, no
                // library is stored.
                byte[] assembly = File.ReadAllBytes(results.PathToAssembly);
                FbCommand command = (FbCommand)ElleTix.Sys.Config.DbAccess.GetCommand("UPDATE SCONFIG SET BLOBVALUE = @DATA WHERE NAME = 'CompliedCode'");
                command.Parameters.Add("@DATA", FbDbType.Array).Value = assembly;
                ElleTix.Sys.Config.DbAccess.ExecSql(command);
            }
            // Turning KeepFiles off before Delete lets the temporary files be removed.
            parameters.TempFiles.KeepFiles = false;
            parameters.TempFiles.Delete();
        }

        /// <summary>
        /// Must run on the UI thread, so Worker_DoWork calls it through Invoke.
        /// </summary>
        private void ShowMarquee()
        {
            prMain.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Carries one progress update to the UI thread; ApplyProgress sets the status label and
        /// the bar value.
        /// </summary>
        private sealed class ProgressState
        {
            public BuildForm owner;
            public string status;
            public int value;

            public void ApplyProgress()
            {
                owner.lblChiTiet.Text = status;
                owner.prMain.Value = value;
            }
        }
    }
}
