using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Sys.Properties;
using ElleTix.Utils;

namespace App.Shell {
    internal partial class MainForm : No1Form, ElleTix.PluginHelper.IMain {
        /// <summary>
        /// Every helper here casts its object arguments to the concrete type it needs, so a wrong
        /// runtime type throws InvalidCastException at the call site rather than failing later;
        /// NoInlining keeps each helper as its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolDefaultTrue(object key) {
            return EasyReg.GetBoolDefaultTrue((string)key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult AskYesNo(object message) {
            return Msg.ShowYesNo((string)message);
        }
        /// <summary>
        /// Cancel is set directly; a later handler on the same event can still change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value) {
            ((CancelEventArgs)args).Cancel = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTraceRetentionDays() {
            return DbMapping.SystemConfig.SoNgayLuuVet;
        }
        /// <summary>
        /// string.Concat with object arguments calls ToString on each and treats null as empty, for
        /// example (1, "-", null) gives "1-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third) {
            return string.Concat(first, second, third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogTrackingEvent(object source, TrackingMode mode, object action, int id, object detail, object extra) {
            Config.Track(source, mode, action, id, detail, extra);
        }
        /// <summary>
        /// Blocks until the form closes; the caller still owns the form and must dispose it after
        /// ShowDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form) {
            return ((Form)form).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object args) {
            return ((CancelEventArgs)args).Cancel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunPrimaryHandler() {
            PluginHost.PluginManager.DisconnectPlugins();
        }
        /// <summary>
        /// The silent flag is passed straight to ResetToDefaults; the reset clears every custom
        /// font and colour, so run it before the font setters, not after.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetPalette(object palette, bool silent) {
            ((KryptonPalette)palette).ResetToDefaults(silent);
        }
        /// <summary>
        /// Changing BasePaletteMode changes what every value left at inherit resolves to, so set it
        /// before overriding individual entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteMode(object palette, PaletteMode mode) {
            ((KryptonPalette)palette).BasePaletteMode = mode;
        }
        /// <summary>
        /// Returns the embedded resource as its stored type; callers that pass it to WriteFileBytes
        /// rely on it being a byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPayloadData() {
            return Resources.ResourceStrings.data;
        }
        /// <summary>
        /// WriteAllBytes creates the file or overwrites it whole; a null path or byte array throws,
        /// and a missing directory throws DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteFileBytes(object path, object bytes) {
            File.WriteAllBytes((string)path, (byte[])bytes);
        }
        /// <summary>
        /// Conversion rules, including those for null and text that does not parse, belong to
        /// ConvertTo.Int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value) {
            return ConvertTo.Int(value);
        }
        /// <summary>
        /// Compares raw handle values, as for window handles from Windows messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameHandle(IntPtr first, IntPtr second) {
            return first == second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowErrorMessage(object message) {
            Msg.ShowError((string)message);
        }
        /// <summary>
        /// GetTypeFromHandle returns null for a default handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// The pointer must address an unmanaged function whose signature matches delegateType, and
        /// delegateType must be a delegate type that is not generic; otherwise
        /// GetDelegateForFunctionPointer throws. The delegate returned does not keep the native
        /// code alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDelegateFromPointer(IntPtr pointer, Type delegateType) {
            return Marshal.GetDelegateForFunctionPointer(pointer, delegateType);
        }
        /// <summary>
        /// The callback must be a HardwareInfoCallback; the six object arguments are cast to
        /// string, so any of them may be null but none may be another type. Fix and Mode pass
        /// through unchanged, and the int result is whatever the callback returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InvokeWithOptions(object callback, object first, object second, object third, object fourth, object fifth, int Fix, int Mode, object last) {
            return ((HardwareInfoCallback)callback).Invoke((string)first, (string)second, (string)third, (string)fourth, (string)fifth, Fix, Mode, (string)last);
        }
        /// <summary>
        /// PerformClick raises Click only when the item is enabled and visible to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickToolItem(object item) {
            ((ToolStripItem)item).PerformClick();
        }
        /// <summary>
        /// File.Delete does not throw when the file is absent, but does throw when the directory is
        /// missing or the file is in use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path) {
            File.Delete((string)path);
        }
        /// <summary>
        /// Returns null when the subkey does not exist, so callers must check for null before
        /// SetValue, Flush or Close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenRegistrySubKey(object key, object name, bool writable) {
            return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)name, writable);
        }
        /// <summary>
        /// CreateSubKey opens the subkey if it already exists, so calling it twice is harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRegistrySubKey(object key, object name, Microsoft.Win32.RegistryKeyPermissionCheck check) {
            return ((Microsoft.Win32.RegistryKey)key).CreateSubKey((string)name, check);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWindowId() {
            return MiraRix.WindowID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncryptText(object text, object key) {
            return Security.Encrypt((string)text, (string)key);
        }
        /// <summary>
        /// The registry value kind is inferred from the runtime type of value, for example int
        /// becomes DWord and string becomes String.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegistryValue(object key, object name, object value) {
            ((Microsoft.Win32.RegistryKey)key).SetValue((string)name, value);
        }
        /// <summary>
        /// Flush forces pending writes to disk, which Close would also do. Close the key after the
        /// last write, because any use of the key after Close throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushRegistryKey(object key) {
            ((Microsoft.Win32.RegistryKey)key).Flush();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseRegistryKey(object key) {
            ((Microsoft.Win32.RegistryKey)key).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object message) {
            Msg.ShowWarning((string)message);
        }
        /// <summary>
        /// Receives the connection string as given; any failure to log in appears as the result of
        /// CanLogin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanLoginDatabase(object connection) {
            return DbUtils.CanLogin((string)connection);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridEntryKey() {
            return DbMapping.SystemConfig.PhimNhapLieuTrenLuoi;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgramInterface() {
            return DbMapping.SystemConfig.GiaoDienChuongTrinh;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowFormChrome(object palette, InheritBool value) {
            ((KryptonPalette)palette).AllowFormChrome = value;
        }
        /// <summary>
        /// Suspend and resume calls on the palette must be paired; each returns the nesting count,
        /// and repaints only resume when the count returns to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SuspendPaletteUpdates(object palette) {
            return ((KryptonPalette)palette).SuspendUpdates();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control) {
            return ((Control)control).Font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object font) {
            return ((Font)font).FontFamily;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object font) {
            return ((Font)font).Size;
        }
        /// <summary>
        /// Converting decimal to float can lose precision; for example 9.75m stays 9.75f, but
        /// values with more significant digits are rounded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DecimalToFloat(decimal value) {
            return (float)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolMenuStatus(object palette) {
            return ((KryptonPalette)palette).ToolMenuStatus;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuStripPalette(object tms) {
            return ((KryptonPaletteTMS)tms).MenuStrip;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuStripFont(object menuStrip, object font) {
            ((KryptonPaletteTMSMenuStrip)menuStrip).MenuStripFont = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStatusStripPalette(object tms) {
            return ((KryptonPaletteTMS)tms).StatusStrip;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStatusStripFont(object statusStrip, object font) {
            ((KryptonPaletteTMSStatusStrip)statusStrip).StatusStripFont = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripPalette(object tms) {
            return ((KryptonPaletteTMS)tms).ToolStrip;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripFont(object toolStrip, object font) {
            ((KryptonPaletteTMSToolStrip)toolStrip).ToolStripFont = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabStyles(object palette) {
            return ((KryptonPalette)palette).TabStyles;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabHighProfile(object tabs) {
            return ((KryptonPaletteTabButtons)tabs).TabHighProfile;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabSelectedState(object tab) {
            return ((KryptonPaletteTabButton)tab).StateSelected;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabTripleContent(object triple) {
            return ((PaletteTabTriple)triple).Content;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContentShortText(object content) {
            return ((PaletteContent)content).ShortText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentTextFont(object text, object font) {
            ((PaletteContentText)text).Font = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabButtonCommonState(object tab) {
            return ((KryptonPaletteTabButton)tab).StateCommon;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabRedirectContent(object triple) {
            return ((PaletteTabTripleRedirect)triple).Content;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabLowProfile(object tabs) {
            return ((KryptonPaletteTabButtons)tabs).TabLowProfile;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabCommon(object tabs) {
            return ((KryptonPaletteTabButtons)tabs).TabCommon;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelStyles(object palette) {
            return ((KryptonPalette)palette).LabelStyles;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelNormalControl(object labels) {
            return ((KryptonPaletteLabels)labels).LabelNormalControl;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelCommonState(object label) {
            return ((KryptonPaletteLabel)label).StateCommon;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelSuperTip(object labels) {
            return ((KryptonPaletteLabels)labels).LabelSuperTip;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelTitleControl(object labels) {
            return ((KryptonPaletteLabels)labels).LabelTitleControl;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemFont(object item, object font) {
            ((ToolStripItem)item).Font = (Font)font;
        }
        /// <summary>
        /// Must follow every SuspendPaletteUpdates on the same palette, even on error paths, or
        /// palette changes stay unapplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ResumePaletteUpdates(object palette) {
            return ((KryptonPalette)palette).ResumeUpdates();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunReportAutoTest(object runner) {
            ((ReportRunner)runner).DoAutoTest();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshItem(object item) {
            ((IRefreshable)item).DoRefresh();
        }
        /// <summary>
        /// Passes source, target and flag unchanged to SyncScripts, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardEventHandler(object source, object target, bool flag) {
            App.Designer.ManagementControl.SyncScripts(source, target, flag);
        }
        /// <summary>
        /// The page must be a ClosablePage; its handlers may set Cancel on the same args, so read
        /// GetCancel after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseTabClosing(object page, object args) {
            ((PageTypes.ClosablePage)page).RaiseTabClosingEvent((CancelEventArgs)args);
        }
        /// <summary>
        /// The Action set on the close event arguments decides what the navigator does when its
        /// close button is clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseAction(object args, CloseButtonAction action) {
            ((CloseActionEventArgs)args).Action = action;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CloseButtonAction GetCloseAction(object args) {
            return ((CloseActionEventArgs)args).Action;
        }
        /// <summary>
        /// Dispose on a component that is already disposed is expected to do nothing, but do not
        /// use the component afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component) {
            ((Component)component).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseServerName(object database) {
            return ((Database)database).ServerName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFrameworkVersion() {
            return MiraRix.FrameWorkVersion;
        }
        /// <summary>
        /// Same null rule as ConcatThree; ("a", 5) gives "a5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second) {
            return string.Concat(first, second);
        }
        /// <summary>
        /// DownloadString blocks the calling thread and throws WebException on network or HTTP
        /// errors; decoding uses the client's Encoding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DownloadText(object client, object address) {
            return ((System.Net.WebClient)client).DownloadString((string)address);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMachineName() {
            return Environment.MachineName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigDb() {
            return Config.Db;
        }
        /// <summary>
        /// StartsWith with one argument compares using the current culture, so results can differ
        /// between machines; a null prefix throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix) {
            return ((string)text).StartsWith((string)prefix);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAutoBackupEnabled() {
            return DbMapping.SystemConfig.TuDongSaoLuuDuLieu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBackupRetentionDays() {
            return DbMapping.SystemConfig.SoNgaySaoLuu;
        }
        /// <summary>
        /// Math.Min and Math.Max are typically used to clamp a day count, for example MaxOf(1,
        /// MinOf(n, 365)) keeps n between 1 and 365.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MinOf(int first, int second) {
            return Math.Min(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxOf(int first, int second) {
            return Math.Max(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackupPath() {
            return DbMapping.SystemConfig.DuongDanSaoLuu;
        }
        /// <summary>
        /// Culture-sensitive in the same way as StartsWithText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object suffix) {
            return ((string)text).EndsWith((string)suffix);
        }
        /// <summary>
        /// Local time, so results shift with daylight saving changes; compare dates rather than
        /// exact times when counting retention days.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime() {
            return DateTime.Now;
        }
        /// <summary>
        /// The casts mean any argument that is not a string throws; null strings count as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth) {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        /// <summary>
        /// Register the completion handler before StartBackup so that a fast completion is not
        /// missed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachHandler(object form, object handler) {
            ((AutoBackup.AutoBackupForm)form).AddCompleted((EventHandler)handler);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWatcher(object form) {
            ((AutoBackup.AutoBackupForm)form).StartBackup();
        }
        /// <summary>
        /// Passing false runs only the part of Dispose that frees unmanaged resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing) {
            ((KryptonForm)form).Dispose();
        }
        /// <summary>
        /// Must be matched by ResumeLayout, or the control and its children stop laying out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) {
            ((Control)control).SuspendLayout();
        }
        /// <summary>
        /// Must be matched by EndInit on the same component once its properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component) {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control) {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font) {
            ((Control)control).Font = (Font)font;
        }
        /// <summary>
        /// The range must not be null, and items already placed in another collection are moved
        /// into this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object range) {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location) {
            ((Control)control).Location = location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index) {
            ((Control)control).TabIndex = index;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBundledResource() {
            return ElleTix.Sys.Properties.Resources.bFiRL8YhK1();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemImage(object item, object image) {
            ((ToolStripItem)item).Image = (Image)image;
        }
        /// <summary>
        /// Magenta is the key colour; pixels of that exact colour in the tool item image are drawn
        /// transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() {
            return Color.Magenta;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemTransparentColor(object item, Color color) {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemName(object item, object name) {
            ((ToolStripItem)item).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemSize(object item, Size size) {
            ((ToolStripItem)item).Size = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportResource() {
            return ElleTix.Sys.Properties.Resources.Report;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResource() {
            return ElleTix.Sys.Properties.Resources.OQFx2PCdTe();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemAlignment(object item, ToolStripItemAlignment alignment) {
            ((ToolStripItem)item).Alignment = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResource() {
            return ElleTix.Sys.Properties.Resources.Why9xR2SiQ();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondaryResource() {
            return ElleTix.Sys.Properties.Resources.H2ZRfAlQ5U();
        }
        /// <summary>
        /// GetObject returns null when no resource with that name exists, so callers must allow for
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name) {
            return ((System.Resources.ResourceManager)manager).GetObject((string)name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedResource() {
            return ElleTix.Sys.Properties.Resources.save;
        }
    }
}
