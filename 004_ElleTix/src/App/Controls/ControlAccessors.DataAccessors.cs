using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys; 
using System.Runtime.CompilerServices;

namespace App.Controls
{
	partial class ControlAccessors : UserControl
	{
		/// <summary>
		/// Each helper takes plain objects and casts them at the call. Passing the wrong type
		/// throws InvalidCastException here. Passing null fails only when a member is reached.
		/// NoInlining keeps every helper as its own call frame.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object SplitText(object c, object e, System.StringSplitOptions g) => ((string)c).Split((string[])e, g);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetDataset2(object c, object e) => ((Database)c).GetDataset((string)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetTables(object c) => ((DataSet)c).Tables;
		/// <summary>
		/// InternalDataCollectionBase is the common base of DataTableCollection,
		/// DataColumnCollection and DataRowCollection, so this counts tables, columns or rows.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static int CountItems(object c) => ((System.Data.InternalDataCollectionBase)c).Count;
		/// <summary>
		/// The result is a non-generic IEnumerator, so the caller must cast each Current item.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object EnumerateItems(object c) => ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
		/// <summary>
		/// This blocks until the delegate has run on the control's UI thread. It throws if the
		/// control's handle has not been created yet.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object InvokeOnControl(object c, object e) => ((System.Windows.Forms.Control)c).Invoke((System.Delegate)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetErrorMessage(object c) => ((System.Exception)c).Message;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void StartThread(object c) => ((System.Threading.Thread)c).Start();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetStartupPath() { return System.Windows.Forms.Application.StartupPath; }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool DirectoryExists(object c) { return System.IO.Directory.Exists((string)c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object EnsureDirectory(object c) { return System.IO.Directory.CreateDirectory((string)c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetConnectionString(object c) => ((Database)c).ConnectionString;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetServiceConnectionString(object c, object e) => ((FirebirdSql.Data.Services.FbService)c).ConnectionString = (string)e;
		/// <summary>
		/// Add the target files to this collection before RunBackup is called.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetBackupFiles(object c) => ((FirebirdSql.Data.Services.FbBackup)c).BackupFiles;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetBackupVerbose(object c, bool e) => ((FirebirdSql.Data.Services.FbBackup)c).Verbose = e;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetBackupOptions(object c, FirebirdSql.Data.Services.FbBackupFlags e) => ((FirebirdSql.Data.Services.FbBackup)c).Options = e;
		/// <summary>
		/// The service connection string must already be set through SetServiceConnectionString.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void RunBackup(object c) => ((FirebirdSql.Data.Services.FbBackup)c).Execute();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object ConcatFourStrings(object c, object e, object g, object i) { return string.Concat((string)c, (string)e, (string)g, (string)i); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ClickItem(object c) => ((System.Windows.Forms.ToolStripItem)c).PerformClick();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object AppendTextLine(object c, object e) => ((System.Text.StringBuilder)c).AppendLine((string)e);
		/// <summary>
		/// Type.GetType returns null when the name cannot be resolved, so check the result before
		/// using it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static System.Type GetTypeByName(object c) { return System.Type.GetType((string)c); }
		/// <summary>
		/// For a static field, pass null as the instance.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetFieldValue(object c, object e) => ((System.Reflection.FieldInfo)c).GetValue(e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static int GetFirstIntField(object c, object e) => ((Database)c).GetFirstFieldInt((string)e);
		/// <summary>
		/// An empty search string throws ArgumentException, and a null one throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object ReplaceText(object c, object e, object g) => ((string)c).Replace((string)e, (string)g);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetMemberName(object c) => ((System.Reflection.MemberInfo)c).Name;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static System.Windows.Forms.DialogResult ConfirmYesNo(object c) { return Msg.ShowYesNo((string)c); }
		/// <summary>
		/// Both flags are passed unchanged to RunSchemaUpdate, and its result is returned.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool CombineConditions(bool c, bool e) { return RunSchemaUpdate(c, e); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ShowInfoMessage(object c) { Msg.ShowInfo((string)c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static int GetBuilderLength(object c) => ((System.Text.StringBuilder)c).Length;
		/// <summary>
		/// Null elements are joined as empty text, but a null array throws. For example, {"a",
		/// null, "b"} gives "ab".
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object ConcatStrings(object c) { return string.Concat((string[])c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ExecuteSql(object c, object e) => ((Database)c).ExecSql((string)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool IsSqlServerDatabase(object c) => ((Database)c).IsSqlServer;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetTableByName(object c, object e) => ((Database)c).GetTable((string)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetTableRows(object c) => ((DataTable)c).Rows;
		/// <summary>
		/// A database NULL comes back as DBNull.Value, not null.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetRowValue(object c, int e) => ((DataRow)c)[e];
		/// <summary>
		/// This compares by value with ordinal rules. Two nulls count as equal.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool IsDifferentText(object c, object e) { return (string)c != (string)e; }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ShowWarningMessage(object c) { Msg.ShowWarning((string)c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool IsButtonChecked(object c) => ((System.Windows.Forms.ToolStripButton)c).Checked;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetFileFilter(object c, object e) => ((System.Windows.Forms.FileDialog)c).Filter = (string)e;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static System.Windows.Forms.DialogResult ShowCommonDialog(object c) => ((System.Windows.Forms.CommonDialog)c).ShowDialog();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetTableName(object c, object e) => ((DataTable)c).TableName = (string)e;
		/// <summary>
		/// This throws if the table already belongs to another DataSet or its name is already in
		/// use there.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void AddTable(object c, object e) => ((DataTableCollection)c).Add((DataTable)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetTableColumns(object c) => ((DataTable)c).Columns;
		/// <summary>
		/// A column name that already exists in the table throws DuplicateNameException.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object AddColumn(object c, object e, System.Type g) => ((DataColumnCollection)c).Add((string)e, g);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetColumnTableId(object c) => ((DbMapping.SCOLUMNRow)c).STABLEDESCID;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object LookupTableById(object c) { return ElleTix.Sys.Config.GetTableByID((string)c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetTableName(object c) => ((DbMapping.STABLEDESCRow)c).NAME;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetColumnName(object c) => ((DbMapping.SCOLUMNRow)c).NAME;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static FirebirdSql.Data.FirebirdClient.FbDbType GetColumnFbType(object c, object e) { return ElleTix.Sys.Config.GetColumnType((string)c, (string)e); }
		/// <summary>
		/// A column name that is not in the table throws ArgumentException.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetRowValue(object c, object e, object g) => ((DataRow)c)[(string)e] = g;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static int GetTableType(object c) => ((DbMapping.STABLEDESCRow)c).TABLETYPE;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetDataSetName(object c, object e) => ((DataSet)c).DataSetName = (string)e;
		/// <summary>
		/// Writing leaves the stream positioned at its end. Seek back to the beginning before
		/// anything reads from it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void WriteDataSetXml(object c, object e, System.Data.XmlWriteMode g) => ((DataSet)c).WriteXml((System.IO.Stream)e, g);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static long SeekStream(object c, long e, System.IO.SeekOrigin g) => ((System.IO.Stream)c).Seek(e, g);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetSelectedFileName(object c) => ((System.Windows.Forms.FileDialog)c).FileName;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool FileExists(object c) { return System.IO.File.Exists((string)c); }
		/// <summary>
		/// No exception is thrown when the file does not exist.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void DeleteFile(object c) { System.IO.File.Delete((string)c); }
		/// <summary>
		/// Set this before AddZipEntry. DotNetZip encrypts only the entries added after the
		/// password is set, and extraction uses the same password.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetZipPassword(object c, object e) => ((Ionic.Zip.ZipFile)c).Password = (string)e;
		/// <summary>
		/// This copies the whole buffer, whatever the current position is.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetStreamBytes(object c) => ((System.IO.MemoryStream)c).ToArray();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object AddZipEntry(object c, object e, object g) => ((Ionic.Zip.ZipFile)c).AddEntry((string)e, (byte[])g);
		/// <summary>
		/// Like the password, this applies to entries added after it is set.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetZipCompressionLevel(object c, Ionic.Zlib.CompressionLevel e) => ((Ionic.Zip.ZipFile)c).CompressionLevel = e;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SaveZipFile(object c) => ((Ionic.Zip.ZipFile)c).Save();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static bool IsDesignFeatureEnabled() { return ElleTix.Sys.MiraRix.DesignFeatureEnabled(); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetZipEntryFileName(object c) => ((Ionic.Zip.ZipEntry)c).FileName;
		/// <summary>
		/// Extraction leaves the target stream at its end. Seek to 0 before ReadDataSetXml, or the
		/// read finds no data.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ExtractZipEntry(object c, object e) => ((Ionic.Zip.ZipEntry)c).Extract((System.IO.Stream)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static System.Data.XmlReadMode ReadDataSetXml(object c, object e) => ((DataSet)c).ReadXml((System.IO.Stream)e);
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static System.Windows.Forms.DialogResult ShowFormDialog(object c) => ((System.Windows.Forms.Form)c).ShowDialog();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetWaitState(bool c) { App.Editing.BuildToolPanel.ConfigureRuntime(c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetSelectedRows(object c) => ((System.Windows.Forms.DataGridView)c).SelectedRows;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetCellValue(object c) => ((System.Windows.Forms.DataGridViewCell)c).Value;
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static object GetCollectionEnumerator(object c) => ((System.Windows.Forms.BaseCollection)c).GetEnumerator();
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void SetUiEnabled(bool c) { App.Editing.BuildToolPanel.GenerateSourceProject(c); }
		[MethodImplAttribute(MethodImplOptions.NoInlining)] internal static void ApplyUiAction(object c, object e, bool g) { App.Editing.BuildToolPanel.SyncScriptsToDatabase(c, e, g); }
        /// <summary>
        /// The delegate types below let worker-thread callbacks be marshalled to the UI thread
        /// through InvokeOnControl.
        /// </summary>
        private delegate void FlagChangedHandler(bool val);
        private delegate void AppendOutputDelegate(string msg, bool error);
        private delegate void AddResultTabDelegate(DataTable dt, int j, int totalPage);
	}
}
