/*
 * Static pass-through helpers for ManagementControl that accept loosely typed object arguments,
 * cast each one to a concrete editor, reflection, WinForms, process, file-system or database type,
 * and then make exactly one member access or call. Because every parameter is object, a wrong
 * argument type shows up at run time as an InvalidCastException at the cast rather than at compile
 * time. Many helpers take the result of another helper as input, such as domain to assemblies,
 * assembly to name to short name, or start info to process to wait. Apart from the static
 * properties they touch, such as SystemConfig.AppAutoVersion, they hold no state.
 */
using System;
namespace App.Designer;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using ElleTix.Db;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using System.Diagnostics;
using ElleTix.Designer;
using System.ComponentModel.Design;
internal partial class ManagementControl : UserControl, ElleTix.Sys.IManagement {
    #region 方法
    internal static Color LightGrayColor() => Color.LightGray;

    /// <summary>
    /// The target is cast to the brace-matching interface, not to SyntaxEdit, so the object passed
    /// in must implement that interface.
    /// </summary>
    internal static void SetEditorBackColor(object target, Color value) => ((FastReport.Editor.IEditBraceMatching)target).BackColor = value;

    /// <summary>
    /// Returns the outlining object as object so it can be passed straight to SetAllowOutlining.
    /// </summary>
    internal static object GetOutlining(object editor) => ((FastReport.Editor.SyntaxEdit)editor).Outlining;

    internal static void SetAllowOutlining(object outlining, bool value) => ((FastReport.Editor.IOutlining)outlining).AllowOutlining = value;

    internal static object GetDisplayLines(object editor) => ((FastReport.Editor.SyntaxEdit)editor).DisplayLines;

    internal static void SetUseSpaces(object tabulation, bool value) => ((FastReport.Editor.TextSource.ITabulation)tabulation).UseSpaces = value;

    /// <summary>
    /// Returns the completion box as object so it can go straight into SetCompletionFiltered.
    /// </summary>
    internal static object GetCodeCompletionBox(object editor) => ((FastReport.Editor.SyntaxEdit)editor).CodeCompletionBox;

    internal static void SetCompletionFiltered(object completionBox, bool value) => ((FastReport.Editor.CodeCompletion.ICodeCompletionBox)completionBox).Filtered = value;

    internal static object GetCurrentAppDomain() => AppDomain.CurrentDomain;

    /// <summary>
    /// The domain here is usually the result of GetCurrentAppDomain, and the returned Assembly
    /// array can be walked to feed GetAssemblyName or RegisterParserAssembly.
    /// </summary>
    internal static object GetLoadedAssemblies(object domain) => ((AppDomain)domain).GetAssemblies();

    internal static object GetAssemblyName(object assembly) => ((Assembly)assembly).GetName();

    internal static object GetAssemblyShortName(object assemblyName) => ((System.Reflection.AssemblyName)assemblyName).Name;

    /// <summary>
    /// string.Contains(string) compares ordinally, so "Form" is not found in "form". A null value
    /// throws ArgumentNullException, and a null text throws NullReferenceException.
    /// </summary>
    internal static bool ContainsText(object text, object value) => ((string)text).Contains((string)value);

    internal static void RegisterParserAssembly(object parser, object assembly) => ((FastReport.Editor.NetSyntaxParser)parser).RegisterAssembly((Assembly)assembly);

    internal static object LoadConfig() => ElleTix.Sys.Config.GetCompiledCode();

    internal static void AddItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

    internal static object GetDefaultMenu(object editor) => ((FastReport.Editor.SyntaxEdit)editor).DefaultMenu;

    internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

    /// <summary>
    /// Returns the zero-based index at which the item was appended to the collection.
    /// </summary>
    internal static int AddToolStripItem(object items, object item) => ((ToolStripItemCollection)items).Add((ToolStripItem)item);

    internal static object GetStableDescCode(object row) => ((DbMapping.STABLEDESCRow)row).CODE;

    internal static object GetStableDescTsCode(object row) => ((DbMapping.STABLEDESCRow)row).TSCODE;

    internal static object GetFormCode(object row) => ((DbMapping.SFORMRow)row).CODE;

    internal static object GetFormTsCode(object row) => ((DbMapping.SFORMRow)row).TSCODE;

    internal static void SetTabSelectedIndex(object tabControl, int index) => ((TabControl)tabControl).SelectedIndex = index;

    internal static bool UnregisterParserObject(object parser, object name) => ((FastReport.Editor.NetSyntaxParser)parser).UnregisterObject((string)name);

    internal static void ClearStringList(object list) => ((List<string>)list).Clear();

    internal static object GetDesignerHost(object editor) => ((ActionEditor)editor).GetIDesignerHost();

    internal static object GetDesignerContainer(object host) => ((IDesignerHost)host).Container;

    internal static object GetContainerComponents(object container) => ((IContainer)container).Components;

    /// <summary>
    /// The enumerator starts before the first element, so AdvanceEnumerator must return true before
    /// GetEnumeratorCurrent is read. Once it returns false, Current must not be used.
    /// </summary>
    internal static object GetCollectionEnumerator2(object collection) => ((ReadOnlyCollectionBase)collection).GetEnumerator();

    internal static object GetEnumeratorCurrent(object enumerator) => ((IEnumerator)enumerator).Current;

    /// <summary>
    /// A component that is not sited has a null Site, and passing that null to GetSiteName throws
    /// NullReferenceException.
    /// </summary>
    internal static object GetComponentSite2(object component) => ((IComponent)component).Site;

    internal static object GetSiteName(object site) => ((ISite)site).Name;

    /// <summary>
    /// The name is cast to string, while the value is handed to the parser uncast, so any object
    /// can be registered.
    /// </summary>
    internal static void RegisterParserObject(object parser, object name, object value) => ((FastReport.Editor.NetSyntaxParser)parser).RegisterObject((string)name, value);

    internal static bool AdvanceEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();

    internal static void DisposeResource(object resource) => ((IDisposable)resource).Dispose();

    internal static object GetMemberDisplayName(object descriptor) => ((MemberDescriptor)descriptor).DisplayName;

    /// <summary>
    /// A null element inside the array is concatenated as an empty string, but a null array throws
    /// ArgumentNullException.
    /// </summary>
    internal static object ConcatStrings(object parts) => string.Concat((string[])parts);

    internal static Type GetEventHandlerType(object eventInfo) => ((System.Reflection.EventInfo)eventInfo).EventHandlerType;

    internal static Type GetMethodReturnType(object method) => ((System.Reflection.MethodInfo)method).ReturnType;

    internal static object GetSourceText(object source) => ((FastReport.Editor.TextSource.TextSource)source).Text;

    /// <summary>
    /// Without a comparison argument, IndexOf uses the current culture. It returns -1 when the
    /// value is missing and 0 for an empty value. Use FindTextIndexWithComparison when ordinal
    /// matching is needed.
    /// </summary>
    internal static int FindTextIndex(object text, object value) => ((string)text).IndexOf((string)value);

    internal static void SetSelectionStart(object selection, int start) => ((FastReport.Editor.ISelection)selection).SelectionStart = start;

    internal static object GetMethodParameters(object method) => ((System.Reflection.MethodBase)method).GetParameters();

    internal static Type GetParameterType(object parameter) => ((System.Reflection.ParameterInfo)parameter).ParameterType;

    internal static object GetParameterName(object parameter) => ((System.Reflection.ParameterInfo)parameter).Name;

    /// <summary>
    /// Any null part becomes an empty string, so ("a", null, "b", "c") gives "abc".
    /// </summary>
    internal static object ConcatFourStrings(object first, object second, object third, object fourth) => string.Concat((string)first, (string)second, (string)third, (string)fourth);

    internal static object GetSourceLines(object source) => ((FastReport.Editor.TextSource.TextSource)source).Lines;

    internal static int GetStringCollectionCount(object collection) => ((ICollection<string>)collection).Count;

    /// <summary>
    /// Trim removes leading and trailing white space, including line breaks, so "  x\r\n" becomes
    /// "x".
    /// </summary>
    internal static object TrimText(object text) => ((string)text).Trim();

    /// <summary>
    /// Both sides are cast to string, so == compares character content rather than references. Two
    /// nulls are equal, and null never equals "".
    /// </summary>
    internal static bool AreStringsEqual(object left, object right) => (string)left == (string)right;

    internal static object GetEditorLines(object editor) => ((FastReport.Editor.SyntaxEdit)editor).Lines;

    internal static object GetNewLine() => Environment.NewLine;

    /// <summary>
    /// Start and end are Point values, so the caller supplies positions in two coordinates rather
    /// than a single character offset.
    /// </summary>
    internal static void SetEditorSelection(object selection, FastReport.Editor.SelectionType selectionType, Point start, Point end) => ((FastReport.Editor.ISelection)selection).SetSelection(selectionType, start, end);

    internal static void SelectControl(object control) => ((Control)control).Select();

    /// <summary>
    /// With StringComparison.OrdinalIgnoreCase, finding "end" in "BEGIN END" gives 6.
    /// </summary>
    internal static int FindTextIndexWithComparison(object text, object value, StringComparison comparison) => ((string)text).IndexOf((string)value, comparison);

    internal static void SelectLineDownward(object selection) => ((FastReport.Editor.ISelection)selection).SelectLineDown();

    internal static void SelectLineStart(object selection) => ((FastReport.Editor.ISelection)selection).SelectLineBegin();

    internal static void SetSelectionLength(object selection, int length) => ((FastReport.Editor.ISelection)selection).SelectionLength = length;

    internal static object GetMemberName(object member) => ((MemberInfo)member).Name;

    /// <summary>
    /// Forwards to ManagementControl.ApplyDesignState, and the flag is passed through unchanged.
    /// </summary>
    internal static void ApplyFlagOne(bool value) => ManagementControl.ApplyDesignState(value);

    /// <summary>
    /// Forwards the flag unchanged to ManagementControl.RunBuildTool.
    /// </summary>
    internal static void ApplyFlagTwo(bool value) => ManagementControl.RunBuildTool(value);

    internal static object GetNavigatorPages(object navigator) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)navigator).Pages;

    internal static void ClearNavigatorPages(object pages) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)pages).Clear();

    internal static Guid CreateNewGuid() => Guid.NewGuid();

    /// <summary>
    /// Writes a static configuration value, so the change is visible to every caller that reads
    /// SystemConfig.AppAutoVersion afterwards.
    /// </summary>
    internal static void SetAppAutoVersion(object version) => DbMapping.SystemConfig.AppAutoVersion = (string)version;

    /// <summary>
    /// Returns the DialogResult from the shown dialog, and callers compare it with
    /// DialogResult.Yes.
    /// </summary>
    internal static DialogResult ConfirmYesNo(object message) => ElleTix.Sys.Msg.ShowYesNo((string)message);

    internal static void ExecuteDatabaseSql(object database, object sql) => ((ElleTix.Db.Database)database).ExecSql((string)sql);

    internal static object GetControlParent2(object control) => ((Control)control).Parent;

    internal static object GetSelectedPage(object navigator) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)navigator).SelectedPage;

    internal static int GetReadOnlyCount(object collection) => ((ReadOnlyCollectionBase)collection).Count;

    internal static int GetFieldMapCount(object list) => ((List<ElleTix.Sys.No1FieldMap>)list).Count;

    internal static void SwitchTabOrder2(object editor) => ((ActionEditor)editor).SwitchTabOrder();

    internal static object GetAcceptButton(object form) => ((Form)form).AcceptButton;

    internal static Color RedColor() => Color.Red;

    internal static void SetForeColor(object control, Color color) => ((Control)control).ForeColor = color;

    internal static void SetAcceptButton(object form, object button) => ((Form)form).AcceptButton = (IButtonControl)button;

    /// <summary>
    /// FindForm returns null when the control is not placed on a form, so GetAcceptButton and
    /// SetAcceptButton would then throw NullReferenceException.
    /// </summary>
    internal static object GetParentForm(object control) => ((Control)control).FindForm();

    /// <summary>
    /// The index is zero-based and must be less than the collection's count.
    /// </summary>
    internal static object GetChildControl(object controls, int index) => ((Control.ControlCollection)controls)[index];

    internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

    /// <summary>
    /// Forwards the flag unchanged to ManagementControl.OpenSolution.
    /// </summary>
    internal static void ApplyFlagThree(bool value) => ManagementControl.OpenSolution(value);

    internal static object GetStartupPath() => Application.StartupPath;

    internal static bool FileExists(object path) => File.Exists((string)path);

    internal static void SetCreateNoWindow(object startInfo, bool value) => ((ProcessStartInfo)startInfo).CreateNoWindow = value;

    /// <summary>
    /// RedirectStandardOutput and RedirectStandardError require UseShellExecute to be false, and
    /// CreateNoWindow only takes effect then too. All of these setters must run before
    /// StartProcess.
    /// </summary>
    internal static void SetUseShellExecute(object startInfo, bool value) => ((ProcessStartInfo)startInfo).UseShellExecute = value;

    internal static void SetProcessFileName(object startInfo, object fileName) => ((ProcessStartInfo)startInfo).FileName = (string)fileName;

    internal static void SetProcessWindowStyle(object startInfo, ProcessWindowStyle style) => ((ProcessStartInfo)startInfo).WindowStyle = style;

    internal static void SetRedirectStandardOutput(object startInfo, bool value) => ((ProcessStartInfo)startInfo).RedirectStandardOutput = value;

    internal static void SetRedirectStandardError(object startInfo, bool value) => ((ProcessStartInfo)startInfo).RedirectStandardError = value;

    internal static bool DirectoryExists(object path) => Directory.Exists((string)path);

    /// <summary>
    /// These four getters read separate properties of the same Database instance and return them as
    /// object.
    /// </summary>
    internal static object GetServerName(object database) => ((ElleTix.Db.Database)database).ServerName;

    internal static object GetUserName(object database) => ((ElleTix.Db.Database)database).UserName;

    internal static object GetPassword(object database) => ((ElleTix.Db.Database)database).Password;

    internal static object GetDatabaseName(object database) => ((ElleTix.Db.Database)database).DatabaseName;

    internal static void SetProcessArguments(object startInfo, object arguments) => ((ProcessStartInfo)startInfo).Arguments = (string)arguments;

    /// <summary>
    /// Reads the start info as it is at this moment, so later setter calls on it do not affect the
    /// process already started.
    /// </summary>
    internal static object StartProcess(object startInfo) => Process.Start((ProcessStartInfo)startInfo);

    /// <summary>
    /// Blocks the calling thread with no timeout until the process ends. If output is redirected
    /// and never read, a full pipe can keep the process from ending.
    /// </summary>
    internal static void WaitForProcessExit(object process) => ((Process)process).WaitForExit();

    /// <summary>
    /// If the second path is rooted, it replaces the first: combining "C:\\a" with "b" gives
    /// "C:\\a\\b", but combining it with "D:\\b" gives "D:\\b".
    /// </summary>
    internal static object CombinePaths(object first, object second) => System.IO.Path.Combine((string)first, (string)second);

    internal static object ReadFileText(object path) => File.ReadAllText((string)path);

    internal static void ShowErrorMessage(object message) => ElleTix.Sys.Msg.ShowError((string)message);

    internal static void ShowWarningMessage(object message) => ElleTix.Sys.Msg.ShowWarning((string)message);

    /// <summary>
    /// Forwards to EnableDesignMode and takes no arguments.
    /// </summary>
    internal static void RunSetupStep() => EnableDesignMode();

    internal static object GetExternalValue() => BuildTool.BuildForm.ResolveSourceFolder();

    internal static bool CheckExternalState() => BuildProjectFiles();

    /// <summary>
    /// Starts the given path with the shell's default handling and returns the resulting process
    /// object as object.
    /// </summary>
    internal static object StartProcessByPath(object path) => Process.Start((string)path);

    internal static void RunPairAction(object first, object second) => ManagementControl.WriteIfChanged(first, second);

    /// <summary>
    /// Succeeds without error when the directory already exists, and returns a DirectoryInfo for it
    /// either way.
    /// </summary>
    internal static object CreateDirectoryPath(object path) => Directory.CreateDirectory((string)path);

    internal static object ReadIniString(object section, object key, object defaultValue) => ElleTix.Sys.IniFile.GetString((string)section, (string)key, (string)defaultValue);

    internal static object LoadAssemblyFrom(object path) => Assembly.LoadFrom((string)path);

    internal static object GetAssemblyFullName(object assembly) => ((System.Reflection.Assembly)assembly).FullName;

    /// <summary>
    /// Returns the token as a byte array; it carries no text form.
    /// </summary>
    internal static object GetAssemblyKeyToken(object assemblyName) => ((System.Reflection.AssemblyName)assemblyName).GetPublicKeyToken();

    /// <summary>
    /// Substitutes a single argument into placeholder {0}: "v{0}" with 3 gives "v3". Any {1} in the
    /// format throws FormatException.
    /// </summary>
    internal static object FormatText(object format, object argument) => string.Format((string)format, argument);

    /// <summary>
    /// Dimensions are zero-based, so for a 2-by-5 array dimension 0 gives 2 and dimension 1 gives
    /// 5.
    /// </summary>
    internal static int GetArrayLength(object array, int dimension) => ((Array)array).GetLength(dimension);

    /// <summary>
    /// Creates the file if it is missing, or replaces its whole contents if it exists. The parent
    /// directory must already exist, which CreateDirectoryPath can ensure.
    /// </summary>
    internal static void WriteFileText(object path, object contents) => File.WriteAllText((string)path, (string)contents);

    /// <summary>
    /// Forwards both objects and the flag to ManagementControl.SyncScripts in the same order.
    /// </summary>
    internal static void ForwardTriple(object first, object second, bool flag) => ManagementControl.SyncScripts(first, second, flag);

    internal static bool IsDesignFeatureEnabled() => ElleTix.Sys.MiraRix.DesignFeatureEnabled();
    #endregion
}
