/*
 * Provides thin static wrappers that each take loosely typed object arguments, cast them to a
 * concrete framework, Krypton or application type, and forward to exactly one member on that type.
 * No fields or state are held, so every wrapper stands alone and any ordering comes from the
 * caller, such as pairing a palette suspend with its resume or closing a registry key after
 * writing to it. Every cast happens at the point of use, so an argument of the wrong runtime type
 * throws InvalidCastException inside the wrapper rather than at the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Utils;

namespace App.Activation
{
    partial class MainForm : ElleTix.Sys.No1Form, IMain
    {
        /// <summary>
        /// The key is cast to string before the lookup, so a non-string key fails here rather than
        /// inside EasyReg.
        /// </summary>
        internal static bool GetBoolDefaultTrue(object key) => ElleTix.Sys.EasyReg.GetBoolDefaultTrue((string)key);

        internal static DialogResult ShowYesNoDialog(object message) => ElleTix.Sys.Msg.ShowYesNo((string)message);

        /// <summary>
        /// Pairs with GetCancel below, so a caller can set the flag on shared event args and read
        /// it back after handlers have run.
        /// </summary>
        internal static void SetCancel(object args, bool cancel) => ((CancelEventArgs)args).Cancel = cancel;

        /// <summary>
        /// Returns the SystemConfig value SoNgayLuuVet exactly as stored, with no range check.
        /// </summary>
        internal static int GetLogRetentionDays() => DbMapping.SystemConfig.SoNgayLuuVet;

        /// <summary>
        /// string.Concat over objects calls ToString on each argument and treats null as empty, so
        /// ("a", 1, null) gives "a1".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third) => string.Concat(first, second, third);

        internal static void LogTracking(object source, ElleTix.Sys.TrackingMode mode, object action, int id, object table, object detail) => Config.WriteTracking(source, mode, action, id, table, detail);

        /// <summary>
        /// Shows the form modally and blocks until it closes, returning the DialogResult the form
        /// set.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static bool GetCancel(object args) => ((CancelEventArgs)args).Cancel;

        /// <summary>
        /// The body disconnects the plugins through PluginManager; it does not start any task.
        /// </summary>
        internal static void RunStartupTask() => PluginLoader.PluginManager.DisconnectPlugins();

        internal static void ResetPalette(object palette, bool silent) => ((KryptonPalette)palette).ResetToDefaults(silent);

        internal static void SetBasePaletteMode(object palette, PaletteMode mode) => ((KryptonPalette)palette).BasePaletteMode = mode;

        internal static object GetStoredData() => AppDataStore.Current.data;

        internal static void WriteFileBytes(object path, object bytes) => File.WriteAllBytes((string)path, (byte[])bytes);

        internal static int ToInt(object value) => ConvertTo.Int(value);

        /// <summary>
        /// IntPtr and nint are the same type, so this is a plain value comparison; IntPtr.Zero
        /// compared with 0 is true.
        /// </summary>
        internal static bool PointerEquals(IntPtr left, nint right) => left == right;

        internal static void ShowErrorMessage(object message) => ElleTix.Sys.Msg.ShowError((string)message);

        internal static global::System.Type TypeFromHandle(global::System.RuntimeTypeHandle handle) => global::System.Type.GetTypeFromHandle(handle);

        /// <summary>
        /// Wraps an unmanaged function pointer in a delegate of the given type; a zero pointer
        /// throws ArgumentNullException, and the delegate type must match the native signature.
        /// </summary>
        internal static object GetDelegateFromPointer(nint pointer, global::System.Type delegateType) => global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, delegateType);

        /// <summary>
        /// Arguments are passed in callback order: five strings, then the ints Fix and Mode, then
        /// the sixth string, and the callback's int result is returned unchanged.
        /// </summary>
        internal static int InvokeImport(object callback, object first, object second, object third, object fourth, object fifth, int Fix, int Mode, object sixth) => ((HardwareInfoCallback)callback)((string)first, (string)second, (string)third, (string)fourth, (string)fifth, Fix, Mode, (string)sixth);

        internal static void ClickItem(object item) => ((ToolStripItem)item).PerformClick();

        internal static void DeleteFile(object path) => File.Delete((string)path);

        /// <summary>
        /// OpenSubKey returns null when the subkey does not exist; writable must be true for a
        /// later SetRegistryValue on the result to succeed.
        /// </summary>
        internal static object OpenRegistrySubKey(object key, object name, bool writable) => ((RegistryKey)key).OpenSubKey((string)name, writable);

        /// <summary>
        /// CreateSubKey opens the subkey if it already exists and creates it otherwise.
        /// </summary>
        internal static object CreateRegistrySubKey(object key, object name, global::Microsoft.Win32.RegistryKeyPermissionCheck check) => ((RegistryKey)key).CreateSubKey((string)name, check);

        internal static object GetWindowId() => ElleTix.Sys.MiraRix.WindowID;

        internal static object EncryptText(object text, object key) => ElleTix.Utils.Security.Encrypt((string)text, (string)key);

        /// <summary>
        /// SetValue infers the registry value kind from the runtime type of value.
        /// </summary>
        internal static void SetRegistryValue(object key, object name, object value) => ((RegistryKey)key).SetValue((string)name, value);

        /// <summary>
        /// Flush forces pending changes to be written, instead of waiting for the key to be closed.
        /// </summary>
        internal static void FlushRegistryKey(object key) => ((RegistryKey)key).Flush();

        /// <summary>
        /// Releases the key handle; the key object cannot be used after this call.
        /// </summary>
        internal static void CloseRegistryKey(object key) => ((RegistryKey)key).Close();

        internal static void ShowWarningMessage(object message) => ElleTix.Sys.Msg.ShowWarning((string)message);

        internal static bool CanLogin(object user) => ElleTix.Sys.DbUtils.CanLogin((string)user);

        internal static int GetGridEntryKey() => DbMapping.SystemConfig.PhimNhapLieuTrenLuoi;

        internal static int GetUiMode() => DbMapping.SystemConfig.GiaoDienChuongTrinh;

        internal static void SetAllowFormChrome(object palette, InheritBool value) => ((KryptonPalette)palette).AllowFormChrome = value;

        /// <summary>
        /// Krypton returns the suspend count; each call should be matched by one
        /// ResumePaletteUpdates so the palette redraws once the changes are done.
        /// </summary>
        internal static int SuspendPaletteUpdates(object palette) => ((KryptonPalette)palette).SuspendUpdates();

        internal static object GetControlFont(object control) => ((Control)control).Font;

        internal static object GetFontFamily(object font) => ((Font)font).FontFamily;

        internal static float GetFontSize(object font) => ((Font)font).Size;

        /// <summary>
        /// The cast can lose precision, because float keeps only about seven significant digits.
        /// </summary>
        internal static float DecimalToFloat(decimal value) => (float)value;

        internal static object GetToolMenuStatus(object palette) => ((KryptonPalette)palette).ToolMenuStatus;

        /// <summary>
        /// The tool menu status object's MenuStrip, StatusStrip and ToolStrip styles each take
        /// their own font setter below.
        /// </summary>
        internal static object GetMenuStripStyle(object tms) => ((KryptonPaletteTMS)tms).MenuStrip;

        internal static void SetMenuStripFont(object menuStrip, object font) => ((KryptonPaletteTMSMenuStrip)menuStrip).MenuStripFont = (Font)font;

        internal static object GetStatusStripStyle(object tms) => ((KryptonPaletteTMS)tms).StatusStrip;

        internal static void SetStatusStripFont(object statusStrip, object font) => ((KryptonPaletteTMSStatusStrip)statusStrip).StatusStripFont = (Font)font;

        internal static object GetToolStripStyle(object tms) => ((KryptonPaletteTMS)tms).ToolStrip;

        internal static void SetToolStripFont(object toolStrip, object font) => ((KryptonPaletteTMSToolStrip)toolStrip).ToolStripFont = (Font)font;

        internal static object GetTabStyles(object palette) => ((KryptonPalette)palette).TabStyles;

        internal static object GetTabHighProfile(object tabs) => ((KryptonPaletteTabButtons)tabs).TabHighProfile;

        /// <summary>
        /// StateSelected is a PaletteTabTriple, so its content is read through GetTabTripleContent.
        /// </summary>
        internal static object GetTabStateSelected(object tab) => ((KryptonPaletteTabButton)tab).StateSelected;

        internal static object GetTabTripleContent(object triple) => ((PaletteTabTriple)triple).Content;

        internal static object GetShortText(object content) => ((PaletteContent)content).ShortText;

        /// <summary>
        /// Last link of the chain tab styles, profile, state, content, short text, font; each
        /// getter returns the previous object's child.
        /// </summary>
        internal static void SetContentTextFont(object text, object font) => ((PaletteContentText)text).Font = (Font)font;

        /// <summary>
        /// StateCommon is a PaletteTabTripleRedirect, so its content must be read through
        /// GetTabRedirectContent; passing it to GetTabTripleContent would fail the cast.
        /// </summary>
        internal static object GetTabStateCommon(object tab) => ((KryptonPaletteTabButton)tab).StateCommon;

        internal static object GetTabRedirectContent(object triple) => ((PaletteTabTripleRedirect)triple).Content;

        internal static object GetTabLowProfile(object tabs) => ((KryptonPaletteTabButtons)tabs).TabLowProfile;

        internal static object GetTabCommon(object tabs) => ((KryptonPaletteTabButtons)tabs).TabCommon;

        internal static object GetLabelStyles(object palette) => ((KryptonPalette)palette).LabelStyles;

        internal static object GetLabelNormalControl(object labels) => ((KryptonPaletteLabels)labels).LabelNormalControl;

        internal static object GetLabelStateCommon(object label) => ((KryptonPaletteLabel)label).StateCommon;

        internal static object GetLabelSuperTip(object labels) => ((KryptonPaletteLabels)labels).LabelSuperTip;

        internal static object GetLabelTitleControl(object labels) => ((KryptonPaletteLabels)labels).LabelTitleControl;

        internal static void SetToolStripItemFont(object item, object font) => ((ToolStripItem)item).Font = (Font)font;

        /// <summary>
        /// Returns the remaining suspend count; the palette updates again only when that count
        /// reaches zero.
        /// </summary>
        internal static int ResumePaletteUpdates(object palette) => ((KryptonPalette)palette).ResumeUpdates();

        internal static void RunAutoTest(object runner) => ((ReportRunner)runner).DoAutoTest();

        internal static void RefreshData(object target) => ((IRefreshable)target).DoRefresh();

        /// <summary>
        /// Forwards all three arguments unchanged to BuildToolPanel.SyncScriptsToDatabase.
        /// </summary>
        internal static void ForwardCall(object source, object target, bool flag) => App.Editing.BuildToolPanel.SyncScriptsToDatabase(source, target, flag);

        /// <summary>
        /// Handlers may set Cancel on the args, and the caller can read it afterwards with
        /// GetCancel.
        /// </summary>
        internal static void RaiseTabClosing(object host, object args) => ((TabClosingHost.IAeHost)host).RaiseTabClosingEvent((CancelEventArgs)args);

        /// <summary>
        /// SetCloseAction and GetCloseAction share the same CloseActionEventArgs, so a value set
        /// before the event is raised can be read back after it.
        /// </summary>
        internal static void SetCloseAction(object args, CloseButtonAction action) => ((CloseActionEventArgs)args).Action = action;

        internal static CloseButtonAction GetCloseAction(object args) => ((CloseActionEventArgs)args).Action;

        internal static void DisposeComponent(object component) => ((Component)component).Dispose();

        internal static object GetServerName(object database) => ((Database)database).ServerName;

        internal static int GetFrameworkVersion() => ElleTix.Sys.MiraRix.FrameWorkVersion;

        internal static object ConcatTwo(object first, object second) => string.Concat(first, second);

        /// <summary>
        /// DownloadString blocks until the whole response arrives and throws WebException if the
        /// request fails.
        /// </summary>
        internal static object DownloadText(object client, object address) => ((global::System.Net.WebClient)client).DownloadString((string)address);

        internal static object GetMachineName() => global::System.Environment.MachineName;

        internal static object GetDbConfig() => ElleTix.Sys.Config.Db;

        /// <summary>
        /// StartsWith with a string argument compares using the current culture, and a null value
        /// throws ArgumentNullException.
        /// </summary>
        internal static bool StartsWithText(object text, object value) => ((string)text).StartsWith((string)value);

        internal static int GetAutoBackupEnabled() => DbMapping.SystemConfig.TuDongSaoLuuDuLieu;

        internal static int GetBackupRetentionDays() => DbMapping.SystemConfig.SoNgaySaoLuu;

        /// <summary>
        /// Returns the smaller argument, so MinInt(5, 30) gives 5; MaxInt below returns the larger.
        /// </summary>
        internal static int MinInt(int first, int second) => global::System.Math.Min(first, second);

        internal static int MaxInt(int first, int second) => global::System.Math.Max(first, second);

        internal static object GetBackupPath() => DbMapping.SystemConfig.DuongDanSaoLuu;

        /// <summary>
        /// Like StartsWithText, this is a culture-sensitive comparison with the same null rule.
        /// </summary>
        internal static bool EndsWithText(object text, object value) => ((string)text).EndsWith((string)value);

        /// <summary>
        /// Returns local time rather than UTC.
        /// </summary>
        internal static global::System.DateTime GetNow() => global::System.DateTime.Now;

        /// <summary>
        /// Unlike ConcatThree, each argument is cast to string first, so a non-string fails the
        /// cast; a null string still counts as empty.
        /// </summary>
        internal static object ConcatFour(object first, object second, object third, object fourth) => (string)first + (string)second + (string)third + (string)fourth;

        /// <summary>
        /// Registers the handler on the writer before Run is called on it.
        /// </summary>
        internal static void AttachHandler(object writer, object handler) => ((EventHost.BackupArchiveWriter)writer).AddHandler((EventHandler)handler);

        internal static void RunPending(object writer) => ((EventHost.BackupArchiveWriter)writer).Run();

        /// <summary>
        /// Dispose(bool) is protected, and this wrapper can reach it because it is declared inside
        /// MainForm.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing) => ((MainForm)form).Dispose(disposing);

        /// <summary>
        /// SuspendLayout is counted, so each call needs a matching ResumeLayout before layout runs
        /// again; PauseControlLayout does the same thing.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// BeginInit is meant to be paired with a later EndInit on the same object.
        /// </summary>
        internal static void BeginInitialize(object target) => ((System.ComponentModel.ISupportInitialize)target).BeginInit();

        internal static void PauseControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;

        /// <summary>
        /// AddRange appends all items in array order after any items already present.
        /// </summary>
        internal static void AddToolItems(object collection, object items) => ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName2(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

        internal static object GetImageResource() => ElleTix.Sys.Properties.Resources.ImageResource();
		
        internal static void SetToolItemImage(object item, object image) => ((ToolStripItem)item).Image = (Image)image;

        /// <summary>
        /// Pixels in this colour are drawn transparent when it is set as an item's
        /// ImageTransparentColor.
        /// </summary>
        internal static global::System.Drawing.Color GetTransparentKeyColor() => global::System.Drawing.Color.Magenta;

        internal static void SetToolItemTransparentColor(object item, global::System.Drawing.Color color) => ((ToolStripItem)item).ImageTransparentColor = color;

        internal static void SetToolItemName(object item, object name) => ((ToolStripItem)item).Name = (string)name;

        internal static void SetToolItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;

        internal static object GetReportImage() => ElleTix.Sys.Properties.Resources.Report;

        internal static object GetResourceIcon() => ElleTix.Sys.Properties.Resources.ResourceIcon();

        internal static void SetToolItemAlignment(object item, ToolStripItemAlignment alignment) => ((ToolStripItem)item).Alignment = alignment;

        internal static object GetToolImage() => ElleTix.Sys.Properties.Resources.ToolImage();

        internal static object GetResourceData() => ElleTix.Sys.Properties.Resources.ResourceData();

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        internal static object GetResourceObject(object manager, object name) => ((global::System.Resources.ResourceManager)manager).GetObject((string)name);

        internal static object GetDefaultResource() => ElleTix.Sys.Properties.Resources.DefaultResource();
    }
}
