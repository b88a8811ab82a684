/*
 * Thin static wrappers that give the rest of MainForm object-typed access to WinForms controls,
 * the database layer, user rows, configuration values and the plugin and typing services. Each
 * wrapper casts its arguments to a concrete type and does one property read or write, event
 * subscription or call, so a wrong argument type throws InvalidCastException at the cast. Nothing
 * is stored here; state lives on the controls, the SystemConfig fields and the rows passed in.
 * Call order matters where the wrapped member raises events or needs setup first, such as
 * attaching handlers before setting values or starting background work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Sys;
using ElleTix.Utils;
using System.ComponentModel;
using System.IO;
using ElleTix.PluginHelper;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using DbMapping;

namespace App.Activation
{
    partial class MainForm : No1Form, IMain
    {
        void ShutDown()
        {
            // The printerSetup item is clicked while the form is still running, before the exit
            // request below asks every message loop to end.
            ClickItem(printerSetup);
            ExitApplication();
        }

        internal static void RunBootstrap()
        {
            Startup.StartupHelper.Run();
        }

        /// <summary>
        /// A null argument is cast to null without error; the failure then comes from the member
        /// access, as a NullReferenceException.
        /// </summary>
        internal static void SetControlText(object L, object q) => ((Control)L).Text = (string)q;

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object L, System.Drawing.Color q) => ((Control)L).BackColor = q;

        internal static object GetToolStripItems(object L) => ((ToolStrip)L).Items;

        internal static int AddToolStripItem(object L, object q) => ((ToolStripItemCollection)L).Add((ToolStripItem)q);

        internal static int GetAutoRefreshSetting()
        {
            // Read side of the TuDongTaiLai setting; SetAutoRefreshSetting writes the same static
            // field, so both see one shared value.
            return SystemConfig.TuDongTaiLai;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes, so whether the
        /// handler from AddCheckedChangedHandler runs depends on which wrapper is called first.
        /// </summary>
        internal static void SetCheckBoxChecked(object L, bool q) => ((CheckBox)L).Checked = q;

        internal static void AddCheckedChangedHandler(object L, object q) => ((CheckBox)L).CheckedChanged += (EventHandler)q;

        internal static bool CanUserView(object L) => DbUtils.CanView((string)L);

        internal static void SetToolStripItemVisible(object L, bool q) => ((ToolStripItem)L).Visible = q;

        internal static bool IsToolStripItemVisible(object L) => ((ToolStripItem)L).Visible;

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Path.Combine throws ArgumentNullException if either part is null. If the second part is
        /// rooted, such as "C:\x", the first part is dropped.
        /// </summary>
        internal static object CombinePath(object L, object q) => Path.Combine((string)L, (string)q);

        /// <summary>
        /// File.Exists returns false rather than throwing for a null or malformed path, or when
        /// access is denied.
        /// </summary>
        internal static bool FileExists(object L) => File.Exists((string)L);

        internal static object GetApplicationIcon()
        {
            return MiraRix.ApplicationIcon;
        }

        internal static void SetFormIcon(object L, object q) => ((System.Windows.Forms.Form)L).Icon = (Icon)q;

        internal static void ConnectPlugins(object L) => PluginLoader.PluginManager.ConnectPlugins(L);

        internal static object GetUserName(object L) => ((SUSERRow)L).USERNAME;

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so ("a", null) gives "a".
        /// </summary>
        internal static object ConcatStrings(object L, object q) => string.Concat((string)L, (string)q);

        internal static void SetToolStripItemText(object L, object q) => ((ToolStripItem)L).Text = (string)q;

        internal static object GetDatabaseName(object L) => ((Database)L).DatabaseName;

        internal static object GetFileName(object L) => Path.GetFileName((string)L);

        internal static void SetToolStripItemToolTip(object L, object q) => ((ToolStripItem)L).ToolTipText = (string)q;

        internal static object GetUserDisplayName(object L) => ((SUSERRow)L).NAME;

        /// <summary>
        /// The interval is in milliseconds and must be at least 1, or the setter throws; 1000 fires
        /// Tick about once per second.
        /// </summary>
        internal static void SetTimerInterval(object L, int q) => ((Timer)L).Interval = q;

        internal static object GetSystemObject(object L, object q) => MiraRix.GetObject((string)L, (string)q);

        internal static object ConvertToString(object L) => ConvertTo.String(L);

        /// <summary>
        /// String operators compare by value and ordinal, so two distinct instances of "abc" are
        /// not different, and null differs from "".
        /// </summary>
        internal static bool IsStringDifferent(object L, object q) => (string)L != (string)q;

        internal static void RemoveToolStripItem(object L, object q) => ((ToolStripItemCollection)L).Remove((ToolStripItem)q);

        internal static object GetComboBoxItems(object L) => ((ComboBox)L).Items;

        /// <summary>
        /// Returns the zero-based index of the new entry. After two adds to an empty list the
        /// second returns 1.
        /// </summary>
        internal static int AddComboBoxItem(object L, object q) => ((ComboBox.ObjectCollection)L).Add(q);

        internal static void SetComboBoxDropDownStyle(object L, ComboBoxStyle q) => ((ComboBox)L).DropDownStyle = q;

        /// <summary>
        /// Setting -1 clears the selection. A valid change raises SelectedIndexChanged, so handlers
        /// added via AddSelectedIndexChangedHandler beforehand will run.
        /// </summary>
        internal static void SetSelectedIndex(object L, int q) => ((ListControl)L).SelectedIndex = q;

        internal static void AddSelectedIndexChangedHandler(object L, object q) => ((ComboBox)L).SelectedIndexChanged += (EventHandler)q;

        internal static int GetVietInput(object L) => ((SUSERRow)L).VIETINPUT;

        internal static int GetInputMode(object L) => ((SUSERRow)L).INPUTMODE;

        internal static void ApplyDefaults(object L) => MiraRix.ApplyDefaults(L);

        internal static void SetControlVisible(object L, bool q) => ((Control)L).Visible = q;

        internal static void AddTimerTickHandler(object L, object q) => ((Timer)L).Tick += (EventHandler)q;

        internal static void SetTimerEnabled(object L, bool q) => ((Timer)L).Enabled = q;

        internal static bool AlwaysTrue() => true;

        internal static bool AlwaysFalse() => false;

        internal static bool IsCheckBoxChecked(object L) => ((CheckBox)L).Checked;

        internal static void SetAutoRefreshSetting(int L)
        {
            SystemConfig.TuDongTaiLai = L;
        }

        internal static void AddDoWorkHandler(object L, object q) => ((BackgroundWorker)L).DoWork += (DoWorkEventHandler)q;

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is still busy. DoWork
        /// handlers must be attached first or the background run does nothing.
        /// </summary>
        internal static void StartBackgroundWork(object L) => ((BackgroundWorker)L).RunWorkerAsync();

        internal static object ResolveSystemValue(object L, object q)
        {
            return MiraRix.ResolveValue(L, q);
        }

        /// <summary>
        /// Throws NullReferenceException on null rather than returning 0.
        /// </summary>
        internal static int GetStringLength(object L) => ((string)L).Length;

        internal static int QuerySystemCount(object L, bool q, bool g)
        {
            return MiraRix.QueryCount(L, q, g);
        }

        internal static void SetSystemValue(object L, int q, bool g)
        {
            MiraRix.SetValue(L, q, g);
        }

        /// <summary>
        /// Control.Invoke runs the delegate synchronously on the thread that owns the control's
        /// handle and returns its result. It blocks the caller until that thread processes it.
        /// </summary>
        internal static object InvokeOnControl(object L, object q) => ((Control)L).Invoke((Delegate)q);

        internal static object CopyDatabase(object L) => ((Database)L).Copy();

        internal static bool TryConnectDatabase(object L) => ((Database)L).TryConnect();

        internal static object ConcatThreeStrings(object L, object q, object g) => string.Concat((string)L, (string)q, (string)g);

        internal static object GetFirstFieldValue(object L, object q) => ((Database)L).GetFirstFieldString((string)q);

        internal static object ConcatStringArray(object L)
        {
            // Null entries in the array count as empty strings; a null array throws
            // ArgumentNullException.
            return String.Concat((string[])L);
        }

        internal static void ExecuteSql(object L, object q) => ((Database)L).ExecSql((string)q);

        internal static void DisconnectDatabase(object L) => ((Database)L).Disconnect();

        internal static long HandleToLong(IntPtr L)
        {
            // Widens the handle to 64 bits so it can be compared or logged the same way on 32-bit
            // and 64-bit processes.
            return ((IntPtr)L).ToInt64();
        }

        internal static System.Windows.Forms.Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        /// <summary>
        /// In WinForms, setting SuppressKeyPress also sets Handled, so a suppressed key reads true
        /// from both this and IsKeyHandled.
        /// </summary>
        internal static bool IsKeyPressSuppressed(object L) => ((KeyEventArgs)L).SuppressKeyPress;

        internal static bool IsKeyHandled(object L) => ((KeyEventArgs)L).Handled;

        internal static bool IsControlDisposed(object L) => ((Control)L).IsDisposed;

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so this call can have
        /// the side effect of creating it.
        /// </summary>
        internal static IntPtr GetControlHandle(object L) => ((Control)L).Handle;

        internal static System.Windows.Forms.Keys GetKeyCode(object L) => ((KeyEventArgs)L).KeyCode;

        internal static bool IsControlKeyDown(object L) => ((KeyEventArgs)L).Control;

        internal static int GetSelectedIndex(object L) => ((ListControl)L).SelectedIndex;

        internal static void HandleRequest(ToggleStates.ActionRequest L)
        {
            InputMethod.TypingEngine.SetConverter(L);
        }

        internal static void SetInputMode(object L, int q) => ((SUSERRow)L).INPUTMODE = q;

        internal static void UpdateRow(object L) => ((BaseRow<SUSERInfo>)L).Update();

        internal static void SetBusyState(bool L)
        {
            InputMethod.TypingEngine.SetEnabled(L);
        }

        internal static void SetModernStyle(bool L)
        {
            InputMethod.TypingEngine.SetModernStyle(L);
        }

        internal static void SetVietInput(object L, int q) => ((SUSERRow)L).VIETINPUT = q;

        internal static bool IsWindowDisposed(object L) => ((Control)L).IsDisposed;

        /// <summary>
        /// An owned form stays above its owner and is minimized and closed together with it.
        /// </summary>
        internal static void SetFormOwner(object L, object q) => ((System.Windows.Forms.Form)L).Owner = (Form)q;

        internal static void ShowControl(object L) => ((Control)L).Show();

        internal static void BringToFront2(object L) => ((Control)L).BringToFront();

        internal static void ReportException(object L)
        {
            UiUtils.ProcessException((Exception)L);
        }

        internal static void CloseForm(object L) => ((System.Windows.Forms.Form)L).Close();

        internal static object GetNavigatorPages(object L) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).Pages;

        internal static object GetControlText(object L) => ((Control)L).Text;

        internal static bool IsStringEqual(object L, object q) => (string)L == (string)q;

        internal static object GetChildControls(object L) => ((Control)L).Controls;

        /// <summary>
        /// The index must be between 0 and the count minus one, or the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetControlAt(object L, int q) => ((Control.ControlCollection)L)[q];

        internal static object GetSelectedPage(object L) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).SelectedPage;

        internal static void ShowInfoMessage(object L)
        {
            Msg.ShowInfo((string)L);
        }

        internal static void SetSelectedPage(object L, object q) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).SelectedPage = (ComponentFactory.Krypton.Navigator.KryptonPage)q;

        /// <summary>
        /// Returns false once past the last element. It throws InvalidOperationException if the
        /// underlying collection changed after enumeration began.
        /// </summary>
        internal static bool MoveNextItem(object L) => ((System.Collections.IEnumerator)L).MoveNext();

        internal static void DisposeItem(object L) => ((IDisposable)L).Dispose();

        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        /// <summary>
        /// Pairs with GetWaitCursor and GetDefaultCursor, which supply the cursor to show during
        /// work and the one to restore afterwards.
        /// </summary>
        internal static void SetControlCursor(object L, object q) => ((System.Windows.Forms.Control)L).Cursor = (Cursor)q;

        internal static bool IsDecimalNotEqual(decimal L, decimal q)
        {
            return L != q;
        }

        internal static void ApplyFormSetting(object L, bool q, decimal g)
        {
            No1Form.ApplySetting(L, q, g);
        }

        internal static void PerformControlLayout(object L) => ((System.Windows.Forms.Control)L).PerformLayout();

        internal static System.Drawing.Size GetClientSize(object L) => ((Control)L).ClientSize;

        internal static void SetControlSize(object L, System.Drawing.Size q) => ((System.Windows.Forms.Control)L).Size = q;

        internal static void SetControlDock(object L, DockStyle q) => ((Control)L).Dock = q;

        internal static void AddChildControl(object L, object q) => ((Control.ControlCollection)L).Add((Control)q);

        internal static void SelectControl(object L) => ((Control)L).Select();

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void InitializeSession()
        {
            App.Navigation.CallAdapters.EnsureDefaultFunction();
        }

        internal static int GetSaveHistorySetting()
        {
            return SystemConfig.LuuVetLichSuThaoTac;
        }

        internal static void AddClickHandler(object L, object q) => ((ToolStripItem)L).Click += (EventHandler)q;

        internal static object GetDropDownItems(object L) => ((ToolStripDropDownItem)L).DropDownItems;

        /// <summary>
        /// Both ToolStripItemCollection and Control.ControlCollection derive from
        /// ArrangedElementCollection, so this count works for either and can serve as an append
        /// index for InsertToolStripItem.
        /// </summary>
        internal static int GetArrangedCount(object L) => ((System.Windows.Forms.Layout.ArrangedElementCollection)L).Count;

        internal static void InsertToolStripItem(
          object L,
          int q,
          object g)
        {
            ((ToolStripItemCollection)L).Insert(q, (ToolStripItem)g);
        }

        internal static void ExitApplication()
        {
            // Application.Exit closes the open forms after pending messages, and their FormClosing
            // events report CloseReason.ApplicationExitCall.
            Application.Exit();
        }

        internal static void InitializeMainView()
        {
            PluginLoader.PluginManager.LoadPlugins();
        }

        internal static int GetShowWarningSetting()
        {
            return SystemConfig.HienThiCanhBao;
        }

        internal static void CloseResource(object L)
        {
            PluginLoader.PluginManager.ShowReminder(L);
        }

        /// <summary>
        /// Lets a closing handler tell a user close (UserClosing) from shutdown paths such as
        /// ApplicationExitCall, which ExitApplication produces.
        /// </summary>
        internal static CloseReason GetCloseReason(object L) => ((FormClosingEventArgs)L).CloseReason;
    }
}
