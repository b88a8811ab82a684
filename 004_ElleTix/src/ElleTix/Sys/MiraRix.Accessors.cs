/*
 * Static helpers on MiraRix that take loosely typed object arguments, cast each one to the
 * concrete type it needs, and forward to exactly one call on the framework, a library or another
 * part of the program. Because callers pass plain objects, type checks happen at run time inside
 * each helper. A wrong type throws InvalidCastException, while a null cast to a reference type
 * passes through unchanged to the target. Every helper carries NoInlining, so each stays a
 * separate call frame in stack traces. The file ends with the delegate types that name the class's
 * callback shapes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using FastReport;
using FastReport.Design;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Utils;
using System.Windows.Forms.DataVisualization.Charting;
using Ionic.Zip;
using System.Text;

#endregion

namespace ElleTix.Sys
{
    public partial class MiraRix
    {
        /// <summary>
        /// Written by SetApplicationIcon.
        /// </summary>
        public static Icon ApplicationIcon { get; set; }
        /// <summary>
        /// Separate from UiUtils.DisplayScale. GetDisplayScale reads UiUtils, not this field, so
        /// the two values can differ.
        /// </summary>
        public static decimal DisplayScale;

        /// <summary>
        /// Casts to Exception before handing it to UiUtils.ProcessException; any other type throws
        /// InvalidCastException here, before the handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleException(object c)
        {
            UiUtils.ProcessException((Exception) c);
        }

        /// <summary>
        /// Calls LoadDealerInfo with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunLoadDealerInfo()
        {
            LoadDealerInfo();
        }

        /// <summary>
        /// Subscribes the delegate to Application.ThreadException, which Windows Forms raises for
        /// exceptions left unhandled on a UI thread. The event is static, so each call adds another
        /// subscription, and calling twice makes the handler run twice per exception. To cover the
        /// main window it belongs before RunMainForm starts the message loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddThreadExceptionHandler(object c)
        {
            Application.ThreadException += (ThreadExceptionEventHandler) c;
        }

        /// <summary>
        /// Returns AppDomain.CurrentDomain as a plain object reference, so the caller needs a cast
        /// to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        /// <summary>
        /// Application.StartupPath is the executable's folder without a trailing separator, which
        /// suits CombinePaths better than string concatenation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Forwards the string to DbUtils.LoaiBoDauTiengViet and returns its result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveVietnameseAccents(object c)
        {
            return DbUtils.LoaiBoDauTiengViet((string) c);
        }

        /// <summary>
        /// Strips the directory and only the last extension: "C:\Reports\sales.frx" gives "sales",
        /// and "a.tar.gz" gives "a.tar".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameWithoutExt(object c)
        {
            return Path.GetFileNameWithoutExtension((string) c);
        }

        /// <summary>
        /// For a form shown with ShowFormDialog this makes that call return; for the form passed to
        /// RunMainForm it ends Application.Run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((Form) c).Close();
        }

        /// <summary>
        /// Indexes a WMI ManagementBaseObject by property name; the value can be null when the
        /// property exists but holds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementProperty(object c, object e)
        {
            return ((ManagementBaseObject) c)[(string) e];
        }

        /// <summary>
        /// Reads UiUtils.DisplayScale, not the MiraRix.DisplayScale field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetDisplayScale()
        {
            return UiUtils.DisplayScale;
        }

        /// <summary>
        /// Casts to TableAddEditConfig and registers it through Config.RegisterAddEditType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterAddEditConfig(object c)
        {
            Config.RegisterAddEditType((TableAddEditConfig) c);
        }

        /// <summary>
        /// C# string concatenation treats null as empty, so ConcatStrings("abc", null) returns
        /// "abc" and two nulls give "" rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e)
        {
            return ((string) c) + ((string) e);
        }

        /// <summary>
        /// Passes the argument to ResolveValueCore and returns its result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object c)
        {
            return ResolveValueCore(c);
        }

        /// <summary>
        /// Forwards three strings, in this order, to IniFile.GetString; no defaulting happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIniString(object c, object e, object g)
        {
            return IniFile.GetString((string) c, (string) e, (string) g);
        }

        /// <summary>
        /// File.Exists never throws: a null, empty or malformed path, a missing file, or one the
        /// process may not read all give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string) c);
        }

        /// <summary>
        /// Extracts every entry of a DotNetZip ZipFile into the folder in the second argument. The
        /// ExtractExistingFileAction decides whether files already on disk are overwritten, skipped
        /// or cause an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExtractZipAll(object c, object e,
            ExtractExistingFileAction g)
        {
            ((ZipFile) c).ExtractAll((string) e, g);
        }

        /// <summary>
        /// Path.Combine drops the first part when the second is rooted: ("C:\App", "D:\x.db")
        /// returns "D:\x.db", while ("C:\App", "x.db") returns "C:\App\x.db".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object c, object e)
        {
            return Path.Combine((string) c, (string) e);
        }

        /// <summary>
        /// Application.Exit asks every open form to close and stops the message loops, so a pending
        /// RunMainForm call returns afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            Application.Exit();
        }

        /// <summary>
        /// Passes the argument to ResolveTargetCore and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveTarget(object c)
        {
            return ResolveTargetCore(c);
        }

        /// <summary>
        /// Counts entries in a List of IPlugin; a null list throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPluginCount(object c)
        {
            return ((List<IPlugin>) c).Count;
        }

        /// <summary>
        /// Returns the larger value, e.g. MaxOf(3, 7) is 7 and MaxOf(-2, -5) is -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxOf(int c, int e)
        {
            return Math.Max(c, e);
        }

        /// <summary>
        /// Calls RunMainWindow with the argument unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStep(object c)
        {
            RunMainWindow(c);
        }

        /// <summary>
        /// Passes the argument to RunActionCore unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunAction(object c)
        {
            RunActionCore(c);
        }

        /// <summary>
        /// Application.Run starts the UI message loop on the calling thread and blocks until that
        /// form closes or ExitApplication runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunMainForm(object c)
        {
            Application.Run((Form) c);
        }

        /// <summary>
        /// Returns EasyReg.GetBool for the given key string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRegBool(object c)
        {
            return EasyReg.GetBool((string) c);
        }

        /// <summary>
        /// Returns GetSessionValueCore() as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionValue()
        {
            return GetSessionValueCore();
        }

        /// <summary>
        /// Returns the Form property of an App.Setup.DatabaseConnectionSetup as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogForm(object c)
        {
            return ((App.Setup.DatabaseConnectionSetup) c).Form;
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult, so callers can
        /// branch on OK versus Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form) c).ShowDialog();
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed, so that path cannot be
        /// deleted or overwritten meanwhile. An unsupported format surfaces as
        /// OutOfMemoryException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromFile(object c)
        {
            return Image.FromFile((string) c);
        }

        /// <summary>
        /// Returns the image's pixel size as a Size value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetImageSize(object c)
        {
            return ((Image) c).Size;
        }

        /// <summary>
        /// A non-Icon argument throws before ApplicationIcon changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetApplicationIcon(object c)
        {
            ApplicationIcon = (Icon) c;
        }

        /// <summary>
        /// Forwards to GetWrappedValueCore and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWrappedValue(object c)
        {
            return GetWrappedValueCore(c);
        }

        /// <summary>
        /// Lets callers skip work on a control that is already torn down, where most member calls
        /// throw ObjectDisposedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object c)
        {
            return ((Control) c).IsDisposed;
        }

        /// <summary>
        /// Calls ApplyTheme on the App.Shell.MainForm it is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunPendingTask(object c)
        {
            ((App.Shell.MainForm) c).ApplyTheme();
        }

        /// <summary>
        /// Returns the Form of an App.Login.FormHelpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHostForm(object c)
        {
            return ((App.Login.FormHelpers) c).Form;
        }

        /// <summary>
        /// Invokes the EventHandler directly, and a multicast delegate calls each subscriber in
        /// order. A null delegate throws NullReferenceException, so callers must check for
        /// subscribers first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseEventHandler(object c, object e, object g)
        {
            ((EventHandler) c).Invoke(e, (EventArgs) g);
        }

        /// <summary>
        /// Calls ResizeByFactor on a No1Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResizeFormByFactor(object c)
        {
            ((No1Form) c).ResizeByFactor();
        }

        /// <summary>
        /// Calls ApplyPalette on the App.Shell.MainForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunDatabaseAction(object c)
        {
            ((App.Shell.MainForm) c).ApplyPalette();
        }

        /// <summary>
        /// Invokes a no-argument factory delegate and returns what it creates. The restore, login,
        /// change password, about, register, tree data and data select wrappers follow the same
        /// pattern, and a null delegate throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeBackupDatabase(object c)
        {
            return ((OnCreateBackupDatabaseHandler) c).Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeRestoreDatabase(object c)
        {
            return ((OnCreateRestoreDatabaseHandler) c).Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeLoginDialog(object c)
        {
            return ((OnCreateLoginDialogHandler) c).Invoke();
        }

        /// <summary>
        /// Passes the Database to InitializeWithDatabase on the FormHelpers instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDatabase(object c, object e)
        {
            ((App.Login.FormHelpers) c).InitializeWithDatabase((Database) e);
        }

        /// <summary>
        /// Seek returns the new absolute position: offset -4 from SeekOrigin.End on a 100-byte
        /// stream returns 96.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekStream(object c, long e,
            SeekOrigin g)
        {
            return ((Stream) c).Seek(e, g);
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than requested and returns 0 at the end, so a caller
        /// needing an exact count must loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object c, object e, int g,
            int i)
        {
            return ((Stream) c).Read((byte[]) e, g, i);
        }

        /// <summary>
        /// Encoding.ASCII turns any byte above 127 into '?' when decoding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsciiEncoding()
        {
            return Encoding.ASCII;
        }

        /// <summary>
        /// The password applies to entries read after it is set, so it belongs before
        /// GetNextZipEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZipPassword(object c, object e)
        {
            ((ZipInputStream) c).Password = (string) e;
        }

        /// <summary>
        /// Advances to the next entry header and returns that ZipEntry, or null once no entries
        /// remain, which ends a read loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextZipEntry(object c)
        {
            return ((ZipInputStream) c).GetNextEntry();
        }

        /// <summary>
        /// Reports the entry's declared size after decompression, available before its data is
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetUncompressedSize(object c)
        {
            return ((ZipEntry) c).UncompressedSize;
        }

        /// <summary>
        /// With RemoveEmptyEntries, "a;;b" split on ";" yields two items; with None it yields
        /// three, including an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object e,
            StringSplitOptions g)
        {
            return ((string) c).Split((string[]) e, g);
        }

        /// <summary>
        /// Releases the stream's handle; later reads throw ObjectDisposedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object c)
        {
            ((Stream) c).Close();
        }

        /// <summary>
        /// Sets Visible on a ToolStripItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemVisible(object c, bool e)
        {
            ((ToolStripItem) c).Visible = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e)
        {
            ((Control) c).Text = (string) e;
        }

        /// <summary>
        /// Returns DbUtils.CanLogin for the given string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckCanLogin(object c)
        {
            return DbUtils.CanLogin((string) c);
        }

        /// <summary>
        /// Calls RefreshView on a HomeTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshHome(object c)
        {
            ((HomeTs) c).RefreshView();
        }

        /// <summary>
        /// Passes the SMENURow and CancelEventArgs to the handler; because the same args object
        /// goes through, a Cancel set by a subscriber is visible to the caller afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseMenuOpening(object c, object e,
            object g)
        {
            ((OnMenuOpeningHandler) c).Invoke((SMENURow) e,
                (CancelEventArgs) g);
        }

        /// <summary>
        /// Like RaiseMenuOpening, with an extra untyped argument forwarded as is between the row
        /// and the CancelEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseMenuBeforeShow(object c, object e,
            object g, object i)
        {
            ((OnMenuBeforeShowHandler) c).Invoke((SMENURow) e, g,
                (CancelEventArgs) i);
        }

        /// <summary>
        /// Passes an SCONFIGRow and a Control to the OnSystemConfigControlCreatedHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseSystemConfigControlCreated(object c, object e,
            object g)
        {
            ((OnSystemConfigControlCreatedHandler) c).Invoke((SCONFIGRow) e,
                (Control) g);
        }

        /// <summary>
        /// Passes the SCONFIGGROUPRow and KryptonPage to the page-opening handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseSystemConfigPageOpening(object c, object e,
            object g)
        {
            ((OnSystemConfigurationPageOpeningHandler) c).Invoke(
                (SCONFIGGROUPRow) e, (KryptonPage) g);
        }

        /// <summary>
        /// Passes a TreeGridMg and SMENURow to the tree grid tab handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseTreeGridTabOpen(object c, object e,
            object g)
        {
            ((OnTreeGridTabOpenHandler) c).Invoke((TreeGridMg) e,
                (SMENURow) g);
        }

        /// <summary>
        /// Calls DbUtils.CreateDatabase with no arguments; the backup and restore wrappers that
        /// follow do the same for their DbUtils calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCreateDatabase()
        {
            DbUtils.CreateDatabase();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunBackupDatabase()
        {
            DbUtils.BackupDatabase();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunRestoreDatabase()
        {
            DbUtils.RestoreDatabase();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeChangePasswordDialog(object c)
        {
            return ((OnCreateChangePasswordDialogHandler) c).Invoke();
        }

        /// <summary>
        /// With a keyword, Help.ShowHelp opens the help at the matching topic, with the Control as
        /// parent of the help window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHelpTopic(object c, object e,
            object g)
        {
            Help.ShowHelp((Control) c, (string) e, (string) g);
        }

        /// <summary>
        /// Opens the help file or URL without a topic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHelpPage(object c, object e)
        {
            Help.ShowHelp((Control) c, (string) e);
        }

        /// <summary>
        /// Returns GetRegisterDialog() as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegisterForm()
        {
            return GetRegisterDialog();
        }

        /// <summary>
        /// Control.ModifierKeys reads the live Shift, Ctrl and Alt state at call time; test with a
        /// mask such as (GetModifierKeys() &amp; Keys.Shift) != 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        /// <summary>
        /// Returns GetAccessLevel() from a DeveloperAccess.DeveloperPasswordForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object c)
        {
            return ((DeveloperAccess.DeveloperPasswordForm) c).GetAccessLevel();
        }

        /// <summary>
        /// Show displays the control without blocking, unlike ShowFormDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control) c).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeAboutDialog(object c)
        {
            return ((OnCreateAboutDialogHandler) c).Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAboutForm(object c)
        {
            return ((WarrantyCheck.StartupPresenter) c).Form;
        }

        /// <summary>
        /// Calls ReloadView on a HomeTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadHomeView(object c)
        {
            ((HomeTs) c).ReloadView();
        }

        /// <summary>
        /// A single-string Process.Start goes through the shell, so a document path or URL opens in
        /// its associated program. The returned Process can be null when no new process starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object c)
        {
            return Process.Start((string) c);
        }

        /// <summary>
        /// Reads PluginName from an IPlugin; the three getters after it read Guid, VersionStr and
        /// Version the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPluginName(object c)
        {
            return ((IPlugin) c).PluginName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPluginGuid(object c)
        {
            return ((IPlugin) c).Guid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPluginVersionString(object c)
        {
            return ((IPlugin) c).VersionStr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPluginVersion(object c)
        {
            return ((IPlugin) c).Version;
        }

        /// <summary>
        /// Calls Init on the plugin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitPlugin(object c)
        {
            ((IPlugin) c).Init();
        }

        /// <summary>
        /// Returns the plugin's LoadOrder value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPluginLoadOrder(object c)
        {
            return ((IPlugin) c).LoadOrder;
        }

        /// <summary>
        /// Passes the item, uncast, to PluginHost.PluginManager.LoadPlugin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessPluginItem(object c)
        {
            PluginHost.PluginManager.LoadPlugin(c);
        }

        /// <summary>
        /// Runs PluginHost.PluginManager.LoadPluginList with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessPendingPlugins()
        {
            PluginHost.PluginManager.LoadPluginList();
        }

        /// <summary>
        /// An owned form stays above its owner and is minimized and closed along with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object c, object e)
        {
            ((Form) c).Owner = (Form) e;
        }

        /// <summary>
        /// Forwards both arguments uncast to No1LookupEdit.GetLookupValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveLookupValue(object c, object e)
        {
            return No1LookupEdit.GetLookupValue(c, e);
        }

        /// <summary>
        /// Casts to string and looks the plugin up through GetPluginByGuid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindPlugin(object c)
        {
            return GetPluginByGuid((string) c);
        }

        /// <summary>
        /// Sends a CrossDataObject to an IPlugin through SendData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendPluginData(object c, object e)
        {
            ((IPlugin) c).SendData((CrossDataObject) e);
        }

        /// <summary>
        /// MoveNext returns false once the enumerator passes the last element; Current is
        /// meaningful only after a true result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((System.Collections.IEnumerator) c).MoveNext();
        }

        /// <summary>
        /// Looks up a tree manager by name through Config.GetTreeMg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeMgByName(object c)
        {
            return Config.GetTreeMg((string) c);
        }

        /// <summary>
        /// Reads DataChanged from an ITreeDataMg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTreeDataChanged(object c)
        {
            return ((ITreeDataMg) c).DataChanged;
        }

        /// <summary>
        /// This setter and the four after it each assign one property of a Database; SetConfigDb
        /// then makes an instance the shared Config.Db.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetServerName(object c, object e)
        {
            ((Database) c).ServerName = (string) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserName(object c, object e)
        {
            ((Database) c).UserName = (string) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPassword(object c, object e)
        {
            ((Database) c).Password = (string) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUsingEmbedded(object c, bool e)
        {
            ((Database) c).UsingEmbedded = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDatabaseName(object c, object e)
        {
            ((Database) c).DatabaseName = (string) e;
        }

        /// <summary>
        /// Replaces the static Config.Db, so code reading it afterwards sees this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConfigDb(object c)
        {
            Config.Db = (Database) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCreateRegisterDialog(object c)
        {
            return ((OnCreateRegisterDialogHandler) c).Invoke();
        }

        /// <summary>
        /// Returns the Form of a LicenseClient.LicenseForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegisterHostForm(object c)
        {
            return ((LicenseClient.LicenseForm) c).Form;
        }

        /// <summary>
        /// "C:\Data\app.fdb" gives "C:\Data"; a root such as "C:\" gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryPath(object c)
        {
            return Path.GetDirectoryName((string) c);
        }

        /// <summary>
        /// The extension includes the dot: "backup.zip" gives ".zip", and a name without a dot
        /// gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileExtension(object c)
        {
            return Path.GetExtension((string) c);
        }

        /// <summary>
        /// Joins four strings left to right with null treated as empty, e.g. ("a", null, "b", "c")
        /// gives "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object c, object e,
            object g, object i)
        {
            return (((string) c) + ((string) e) + ((string) g)) + ((string) i);
        }

        /// <summary>
        /// Searches one folder only, not subfolders, and returns full paths, e.g. pattern "*.zip"
        /// lists each zip file there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesInDirectory(object c, object e)
        {
            return Directory.GetFiles((string) c, (string) e);
        }

        /// <summary>
        /// StartsWith(string) compares using the current culture, so results can vary by machine;
        /// an empty prefix always matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object e)
        {
            return ((string) c).StartsWith((string) e);
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, but does when the directory is missing or
        /// the file is in use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            File.Delete((string) c);
        }

        /// <summary>
        /// Forwards the save notification, passing isAdd and loai through unchanged beside the
        /// STABLEDESCRow and the AeController.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseRecordSaved(object c, object e,
            bool isAdd, object g, int loai, object i)
        {
            ((OnrecordSavedHandler) c).Invoke((string) e, isAdd,
                (STABLEDESCRow) g, loai, (AeController) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCreateTreeDataMgDialog(object c)
        {
            return ((OnCreateTreeDataMgDialogHandler) c).Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCreateDataSelectDialog(object c)
        {
            return ((OnCreateChonDuLieuDialogHandler) c).Invoke();
        }

        /// <summary>
        /// Invokes SetupSystemMenuHandler with an IMain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeSetupSystemMenu(object c, object e)
        {
            ((SetupSystemMenuHandler) c).Invoke((IMain) e);
        }

        /// <summary>
        /// With several subscribers, only the last one's bool return value comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeInitGridView(object c, object e)
        {
            return ((InitGridViewHandler) c).Invoke((DataGridView) e);
        }

        /// <summary>
        /// Invokes the handler with the SystemConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeSystemConfigurationOpening(object c, object e)
        {
            ((SystemConfigurationOpeningHandler) c).Invoke(
                (SystemConfiguration) e);
        }

        /// <summary>
        /// Runs Bootstrap.Bootstrapper.Run with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            Bootstrap.Bootstrapper.Run();
        }

        /// <summary>
        /// Callback taking two ints and returning nothing.
        /// </summary>
        internal delegate void FunctionHandle(int p1, int p2);


        /// <summary>
        /// The template is passed by ref, so a handler can replace the string and the caller sees
        /// the new value after the call.
        /// </summary>
        public delegate void OnCustomGenSoHoaDonHandler(ref string template);

        /// <summary>
        /// Carries the details of a sent email as five strings.
        /// </summary>
        public delegate void OnEmailSentHandler(string guiTu, string guiToiID,
            string guiToi, string subject, string NoiDung);

        /// <summary>
        /// A no-argument callback that returns a DateTime.
        /// </summary>
        public delegate DateTime OnGetSystemDateHandler();

        /// <summary>
        /// Same first four fields as OnEmailSentHandler, but NoiDung is by ref, so a handler can
        /// rewrite it and the caller sees the change.
        /// </summary>
        public delegate void OnSmsBeforeSendHandler(string guiTu,
            string guiToiID, string guiToi, string subject, ref string NoiDung);

        /// <summary>
        /// No-argument void delegate usable only inside MiraRix.
        /// </summary>
        private delegate void NoArgHandler();
    }
}
