/*
 * Gives MainForm and the login code a flat set of static wrappers. Each casts its object arguments
 * to a WinForms, Krypton, database, user-row or setting type and performs one read, write or call,
 * so a wrong argument type throws InvalidCastException. All of them carry NoInlining.
 * ReleaseAndExit is the one instance method, and it relies on order: the anchor item is clicked
 * before the exit is requested. Several wrappers do something other than their names suggest, so
 * callers should go by the body; the SystemConfig settings read and written here are int flags,
 * not bools.
 */
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Utils;
using App.Login;
using PluginHost;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Shell
{
	internal partial class MainForm : No1Form, IMain
	{
		/// <summary>
		/// Clicks anchorHost first so its Click handlers run while forms and the message loop are
		/// still alive; Application.Exit afterwards would otherwise close everything before that
		/// work happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReleaseAndExit()
		{
			ClickToolItem(anchorHost);
			ExitApplication();
		}

		/// <summary>
		/// NoInlining keeps each helper below as a separate call the JIT will not fold into its
		/// caller, so it shows up as its own frame in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSystemStart()
		{
			Bootstrap.Bootstrapper.R7vDEuovImyqo();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object c, object e) => ((Control)c).Text = (string)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor2()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Control.BackColor throws ArgumentException for Color.Transparent unless the control's
		/// style supports transparent back colors, so pairing this with GetTransparentColor2
		/// depends on the target control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object c, Color e) => ((Control)c).BackColor = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object c) => ((ToolStrip)c).Items;

		/// <summary>
		/// Returns the index at which the item was appended, at the end of the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToolStripItem(object c, object e) => ((ToolStripItemCollection)c).Add((ToolStripItem)e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAutoRenewEnabled()
		{
			// The setting is an int rather than a bool. SetAutoRenewEnabled writes the same field
			// back.
			return DbMapping.SystemConfig.TuDongTaiLai;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object c, bool e) => ((CheckBox)c).Checked = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckBoxCheckedChangedHandler(object c, object e) => ((CheckBox)c).CheckedChanged += (EventHandler)e;

		/// <summary>
		/// Same check as FormHelpers.CanViewItem: both pass the function id to DbUtils.CanView.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckViewPermission(object c)
		{
			return DbUtils.CanView((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemVisible(object c, bool e) => ((ToolStripItem)c).Visible = e;

		/// <summary>
		/// ToolStripItem.Visible reads false while the owning strip is hidden, even if the item
		/// itself was set visible; Available reports the item's own setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsToolStripItemVisible(object c) => ((ToolStripItem)c).Visible;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppStartupPath()
		{
			return Application.StartupPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePaths(object c, object e)
		{
			// If the second path is rooted, Path.Combine returns it unchanged and ignores the
			// first. A null argument throws ArgumentNullException.
			return Path.Combine((string)c, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetApplicationIcon()
		{
			return MiraRix.ApplicationIcon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object c, object e) => ((Form)c).Icon = (Icon)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareControl(object c)
		{
			// Despite the helper's name, this hands the object to PluginManager.ConnectPlugins.
			PluginManager.ConnectPlugins(c);
		}

		/// <summary>
		/// Reads USERNAME; GetUserDisplayName reads the separate NAME field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserNameField(object c) => ((SUSERRow)c).USERNAME;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object e)
		{
			// string.Concat treats null elements as empty, so a missing user name yields just the
			// other part rather than throwing.
			return string.Concat(new string[] { (string)c, (string)e });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object c, object e) => ((ToolStripItem)c).Text = (string)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseName(object c) => ((Database)c).DatabaseName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileNameOnly(object c)
		{
			// Keeps only the text after the last directory separator, e.g. "C:\Data\shop.db" gives
			// "shop.db". A path ending in a separator gives an empty string.
			return Path.GetFileName((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemTooltip(object c, object e) => ((ToolStripItem)c).ToolTipText = (string)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserDisplayName(object c) => ((SUSERRow)c).NAME;

		/// <summary>
		/// Interval must be greater than zero; zero or a negative value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object c, int e) => ((Timer)c).Interval = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupObject(object c, object e)
		{
			return MiraRix.GetObject((string)c, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToText(object c)
		{
			return ConvertTo.String(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsDifferent(object c, object e)
		{
			// Uses ordinal, case-sensitive comparison. Two nulls count as equal, and null differs
			// from "".
			return (string)c != (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveToolStripItem(object c, object e) => ((ToolStripItemCollection)c).Remove((ToolStripItem)e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxItems(object c) => ((ComboBox)c).Items;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboBoxItem(object c, object e) => ((ComboBox.ObjectCollection)c).Add(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboBoxDropDownStyle(object c, ComboBoxStyle e) => ((ComboBox)c).DropDownStyle = e;

		/// <summary>
		/// An index of -1 clears the selection; any other index outside the item range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object c, int e) => ((ListControl)c).SelectedIndex = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSelectedIndexChangedHandler(object c, object e) => ((ComboBox)c).SelectedIndexChanged += (EventHandler)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetVietnameseInputFlag(object c) => ((SUSERRow)c).VIETINPUT;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetInputMode(object c) => ((SUSERRow)c).INPUTMODE;

		/// <summary>
		/// Despite the helper's name, this passes the object to MiraRix.ApplyDefaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSystemHandler(object c)
		{
			MiraRix.ApplyDefaults(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object c, bool e) => ((Control)c).Visible = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTimerTickHandler(object c, object e) => ((Timer)c).Tick += (EventHandler)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerEnabled(object c, bool e) => ((Timer)c).Enabled = e;

		/// <summary>
		/// This and AlwaysFalse return fixed values whatever the program's state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() => true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() => false;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object c) => ((CheckBox)c).Checked;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoRenewEnabled(int c)
		{
			DbMapping.SystemConfig.TuDongTaiLai = c;
		}

		/// <summary>
		/// DoWork handlers run on a thread-pool thread, so they must not touch controls directly,
		/// and they need to be attached before StartBackgroundWorker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddWorkerDoWorkHandler(object c, object e) => ((BackgroundWorker)c).DoWork += (DoWorkEventHandler)e;

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
		/// earlier start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartBackgroundWorker(object c) => ((BackgroundWorker)c).RunWorkerAsync();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSystemValue(object c, object e)
		{
			return MiraRix.ELCJ3TctnkY(c, e);
		}

		/// <summary>
		/// A null string throws NullReferenceException here instead of giving 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c) => ((string)c).Length;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int QuerySystemCount(object c, bool e, bool g)
		{
			return MiraRix.iX4J3fUTjC5(c, e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExecuteSystemAction(object c, int e, bool g)
		{
			MiraRix.k6pJ3uY2ixI(c, e, g);
		}

		/// <summary>
		/// Control.Invoke blocks until the delegate has run on the control's thread and returns its
		/// result, and it needs the control's window handle to exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeOnControl(object c, object e) => ((Control)c).Invoke((Delegate)e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CopyDatabase(object c) => ((Database)c).Copy();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryConnectDatabase(object c) => ((Database)c).TryConnect();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object e, object g)
		{
			return string.Concat(new string[] { (string)c, (string)e, (string)g });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstFieldString(object c, object e) => ((Database)c).GetFirstFieldString((string)e);

		/// <summary>
		/// A null array throws ArgumentNullException, while null elements count as empty, e.g.
		/// {"a", null, "b"} gives "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object c)
		{
			return string.Concat((string[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExecuteSql(object c, object e) => ((Database)c).ExecSql((string)e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisconnectDatabase(object c) => ((Database)c).Disconnect();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ToInt64Value(IntPtr c)
		{
			// On a 32-bit process the pointer value is sign-extended into the long. On 64-bit it
			// is taken as is.
			return (long)c;
		}

		/// <summary>
		/// Control.ModifierKeys reads the keyboard state at the moment of the call, which can
		/// differ from the modifiers recorded in a KeyEventArgs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetModifierKeys()
		{
			return Control.ModifierKeys;
		}

		/// <summary>
		/// Setting SuppressKeyPress to true also sets Handled, so a suppressed key always reads as
		/// handled too; the reverse does not hold.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsKeyPressSuppressed(object c) => ((KeyEventArgs)c).SuppressKeyPress;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsKeyHandled(object c) => ((KeyEventArgs)c).Handled;

		/// <summary>
		/// Once this is true, calls that need the window, such as Invoke or reading Handle, throw
		/// ObjectDisposedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlDisposed(object c) => ((Control)c).IsDisposed;

		/// <summary>
		/// Reading Handle creates the window handle if it does not exist yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetControlHandle(object c) => ((Control)c).Handle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object c) => ((KeyEventArgs)c).KeyCode;

		/// <summary>
		/// Reflects the Ctrl flag carried by the event itself, not the live keyboard state that
		/// GetModifierKeys reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlKeyDown(object c) => ((KeyEventArgs)c).Control;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object c) => ((ListControl)c).SelectedIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HandleRecord(TextInput.EnableState c)
		{
			// Despite the helper's name, this sets which engine the Telex input handler uses.
			TextInput.TelexInputHandler.ActiveEngine = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInputMode(object c, int e) => ((SUSERRow)c).INPUTMODE = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateRow(object c) => ((BaseRow<SUSERInfo>)c).Update();

		/// <summary>
		/// Despite the helper's name, this sets TelexInputHandler.FreeMarking.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSessionFlag(bool c)
		{
			TextInput.TelexInputHandler.FreeMarking = c;
		}

		/// <summary>
		/// Despite the helper's name, this sets TelexInputHandler.SkipTones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyLockState(bool c)
		{
			TextInput.TelexInputHandler.SkipTones = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVietnameseInputFlag(object c, int e) => ((SUSERRow)c).VIETINPUT = e;

		/// <summary>
		/// Same check as IsControlDisposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWindowDisposed(object c) => ((Control)c).IsDisposed;

		/// <summary>
		/// An owned form stays in front of its owner and is minimized and closed along with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormOwner(object c, object e) => ((Form)c).Owner = (Form)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object c) => ((Control)c).Show();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object c) => ((Control)c).BringToFront();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportException(object c)
		{
			// Hands the exception to the shared UI handler rather than rethrowing it, so the
			// caller continues after this returns.
			UiUtils.ProcessException((Exception)c);
		}

		/// <summary>
		/// Close raises FormClosing, whose handlers can cancel it; GetCloseReason reads the reason
		/// from those event args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c) => ((Form)c).Close();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNavigatorPages(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c) => ((Control)c).Text;

		/// <summary>
		/// Ordinal and case-sensitive, the exact negation of AreStringsDifferent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object e)
		{
			return (string)c == (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object c) => ((Control)c).Controls;

		/// <summary>
		/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlAt(object c, int e) => ((Control.ControlCollection)c)[e];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPage(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowInfoMessage(object c)
		{
			Msg.ShowInfo((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedPage(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage = (ComponentFactory.Krypton.Navigator.KryptonPage)e;

		/// <summary>
		/// MoveNext throws InvalidOperationException if the collection changed after the enumerator
		/// was created, e.g. an item removed during the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveToNextItem(object c) => ((System.Collections.IEnumerator)c).MoveNext();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c) => ((IDisposable)c).Dispose();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWaitCursor()
		{
			return Cursors.WaitCursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCursor(object c, object e) => ((Control)c).Cursor = (Cursor)e;

		/// <summary>
		/// Decimal equality compares values, so 1.0m and 1.00m are not different despite their
		/// different scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreDecimalsDifferent(decimal c, decimal e)
		{
			return c != e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyFormOptions(object c, bool e, decimal g)
		{
			// Forwards the flag and the decimal unchanged to the base form's static routine.
			No1Form.ScaleControl((Control)c, e, g);
		}

		/// <summary>
		/// PerformLayout forces an immediate layout pass instead of waiting for the next one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshLayout(object c) => ((Control)c).PerformLayout();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetClientSize(object c) => ((Control)c).ClientSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object c, Size e) => ((Control)c).Size = e;

		/// <summary>
		/// With DockStyle.Fill the parent sets the bounds, so a size set earlier through
		/// SetControlSize is overridden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object c, DockStyle e) => ((Control)c).Dock = e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object c, object e) => ((Control.ControlCollection)c).Add((Control)e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectControl(object c) => ((Control)c).Select();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		/// <summary>
		/// Forwards to FormHelpers.EnsureDefaultFunction with no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureDefaultMenuFunction()
		{
			App.Login.FormHelpers.EnsureDefaultFunction();
		}

		/// <summary>
		/// Int flag stored in SystemConfig.LuuVetLichSuThaoTac, like the other settings read here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAuditLogEnabled()
		{
			return DbMapping.SystemConfig.LuuVetLichSuThaoTac;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClickHandler(object c, object e) => ((ToolStripItem)c).Click += (EventHandler)e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object c) => ((ToolStripDropDownItem)c).DropDownItems;

		/// <summary>
		/// Count of an ArrangedElementCollection such as a ToolStripItemCollection; passing it as
		/// the index to InsertToolStripItem appends at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetArrangedElementCount(object c) => ((global::System.Windows.Forms.Layout.ArrangedElementCollection)c).Count;

		/// <summary>
		/// The index may run from 0 to Count inclusive, where Count appends; anything beyond that
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertToolStripItem(object c, int e, object g) => ((global::System.Windows.Forms.ToolStripItemCollection)c).Insert(e, (ToolStripItem)g);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitApplication()
		{
			// Application.Exit returns to the caller. The forms close and the message loop ends
			// afterwards, and FormClosing handlers can still cancel the close.
			Application.Exit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunSessionCleanup()
		{
			// Despite the helper's name, this loads all plugins through PluginManager.
			PluginManager.LoadAllPlugins();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWarningDisplayEnabled()
		{
			// Int flag, like the other SystemConfig settings read here.
			return DbMapping.SystemConfig.HienThiCanhBao;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlStyle(object c)
		{
			// Despite the helper's name, this shows the plugin reminder window for the given
			// object.
			PluginManager.ShowReminderWindow(c);
		}

		/// <summary>
		/// CloseReason separates, for example, UserClosing from ApplicationExitCall, which is the
		/// reason Application.Exit produces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CloseReason GetCloseReason(object c) => ((FormClosingEventArgs)c).CloseReason;
	}
}
