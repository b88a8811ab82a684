using Aspose.Cells;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport.Barcode;
using FastReport.Common;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Editor.TextSource;
using FastReport.Editor;
using FastReport.Syntax.Lexer;
using FastReport.Syntax.Parsers;
using FastReport.Syntax;
using FastReport.Table;
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System;

namespace App.Editing
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class BuildToolPanel
    {
        // as in ElleTix.Sys.No1DataGrid
        internal static void ActivateControl(object control) => ((System.Windows.Forms.Control)control).Select();
        // as in App.Activation.MainForm
        internal static void AddChildControl(object L, object q) => ((Control.ControlCollection)L).Add((Control)q);
        // as in App.Designer.ManagementControl
        internal static void AddTabPage(object c, object e) => ((TabControl.TabPageCollection)c).Add((TabPage)e);
        // as in App.Backup.BackupPanel
        internal static bool AreStringsDifferent(object c, object e)
        {
            // This is the same ordinal comparison as AreStringsEqual, with the result inverted.
            return (((string)c) != (string)RuntimeHelpers.GetObjectValue(e));
        }
        // as in App.Designer.ManagementControl
        internal static void ClearStringList(object list) => ((List<string>)list).Clear();
        // as in App.Backup.BackupPanel
        internal static void ClickToolStripItem(object c)
        {
            ((ToolStripItem)c).PerformClick();
        }
        // as in App.Designer.ManagementControl
        internal static object CombinePaths(object first, object second) => System.IO.Path.Combine((string)first, (string)second);
        // as in App.BandTables.BandTableForm
        internal static object ConcatTwoStrings(object first, object second) => (string)first + (string)second;
        // as in App.Designer.ManagementControl
        internal static bool ContainsText(object text, object value) => ((string)text).Contains((string)value);
        // as in App.Designer.ManagementControl
        internal static object CreateDirectoryPath(object path) => Directory.CreateDirectory((string)path);
        // as in App.Designer.ManagementControl
        internal static object GetActiveControl(object c) => ((ContainerControl)c).ActiveControl;
        // as in App.Designer.ManagementControl
        internal static object GetAssemblyFullName(object assembly) => ((System.Reflection.Assembly)assembly).FullName;
        // as in App.Designer.ManagementControl
        internal static object GetAssemblyName(object assembly) => ((Assembly)assembly).GetName();
        // as in App.Designer.ManagementControl
        internal static object GetCodeCompletionBox(object editor) => ((FastReport.Editor.SyntaxEdit)editor).CodeCompletionBox;
        // as in App.Designer.ManagementControl
        internal static object GetComponentSite(object c) => ((System.ComponentModel.Component)c).Site;
        // as in App.Designer.ManagementControl
        internal static int GetControlHeight(object c) => ((Control)c).Height;
        // as in App.Designer.ManagementControl
        internal static int GetControlLeft(object c) => ((Control)c).Left;
        // as in App.Designer.ManagementControl
        internal static object GetControlName(object c) => ((Control)c).Name;
        // as in App.Controls.ColumnEditor
        internal static object GetControlParent(object c) => ((System.Windows.Forms.Control)c).Parent;
        // as in App.Activation.MainForm
        internal static object GetControlText(object L) => ((Control)L).Text;
        // as in App.Designer.ManagementControl
        internal static int GetControlTop(object c) => ((Control)c).Top;
        // as in App.Designer.ManagementControl
        internal static int GetControlWidth(object c) => ((Control)c).Width;
        // as in App.Activation.MainForm
        internal static object GetDatabaseName(object L) => ((Database)L).DatabaseName;
        // as in App.Backup.BackupPanel
        internal static object GetDatabaseServerName(object c) => ((Database)c).ServerName;
        // as in App.Activation.MainForm
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        // as in App.Designer.ManagementControl
        internal static object GetDesignService(object c, Type e) => ((DesignSurface)c).GetService(e);
        // as in App.Designer.ManagementControl
        internal static decimal GetDisplayScale()
        {
            return ElleTix.Sys.UiUtils.DisplayScale;
        }
        // as in App.Designer.ManagementControl
        internal static object GetEditorBraces(object c) => ((SyntaxEdit)c).Braces;
        // as in App.Designer.ManagementControl
        internal static object GetEditorGutter(object c) => ((SyntaxEdit)c).Gutter;
        // as in App.Designer.ManagementControl
        internal static object GetEditorLines(object editor) => ((FastReport.Editor.SyntaxEdit)editor).Lines;
        // as in App.Designer.ManagementControl
        internal static object GetEditorSelection(object c) => ((SyntaxEdit)c).Selection;
        // as in App.Designer.ManagementControl
        internal static int GetFormKind(object c) => ((SFORMRow)c).LOAI;
        // as in App.Designer.ManagementControl
        internal static object GetFormStableDescId(object c) => ((SFORMRow)c).STABLEDESCID;
        // as in ElleTix.Sys.GridMapper
        internal static Color GetLightGrayColor()
        {
            return Color.LightGray;
        }
        // as in App.Activation.MainForm
        internal static System.Windows.Forms.Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }
        // as in App.Backup.BackupPanel
        internal static object GetNewLine()
        {
            // On Windows this is "\r\n". Lines split on it must use the same string, or a stray
            // '\r' is left on each piece.
            return Environment.NewLine;
        }
        // as in App.Controls.ColumnEditor
        internal static System.Windows.Forms.Keys GetPressedKeyCode(object c) => ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
        // as in CodeEditor.CodeEditorPanel
        internal static object GetSaveImage()
        {
            return ElleTix.Sys.Properties.Resources.ekHR0J26Zc();
        }
        // as in App.Designer.ManagementControl
        internal static int GetSelectedTabIndex(object c) => ((TabControl)c).SelectedIndex;
        // as in App.Designer.ManagementControl
        internal static object GetSelectedText(object c) => ((ISelection)c).SelectedText;
        // as in App.Designer.ManagementControl
        internal static object GetSourceLines(object source) => ((FastReport.Editor.TextSource.TextSource)source).Lines;
        // as in App.Designer.ManagementControl
        internal static object GetSourceText(object source) => ((FastReport.Editor.TextSource.TextSource)source).Text;
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescName(object row)
        {
            return ((STABLEDESCRow)row).NAME;
        }
        // as in App.Activation.MainForm
        internal static int GetStringLength(object L) => ((string)L).Length;
        // as in App.Designer.ManagementControl
        internal static int GetTabCount(object c) => ((TabControl)c).TabCount;
        // as in App.Controls.ControlAccessors
        internal static object GetTabPages(object c) => ((TabControl)c).TabPages;
        // as in App.Activation.MainForm
        internal static object GetToolStripItems(object L) => ((ToolStrip)L).Items;
        // as in App.Activation.MainForm
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }
        // as in App.BandTables.BandTableForm
        internal static int IndexOfText(object text, object value) => ((string)text).IndexOf((string)value);
        // as in App.Backup.BackupPanel
        internal static bool IsButtonChecked(object c)
        {
            return ((ToolStripButton)c).Checked;
        }
        // as in App.Activation.MainForm
        internal static bool IsControlDisposed(object L) => ((Control)L).IsDisposed;
        // as in App.Controls.ColumnEditor
        internal static bool IsControlVisible(object c) => ((System.Windows.Forms.Control)c).Visible;
        // as in ElleTix.Sys.No1TreeTable
        internal static object JoinStrings(object parts)
        {
            // string.Concat skips null elements. It throws ArgumentNullException only when the
            // array itself is null.
            return string.Concat((string[])parts);
        }
        // as in App.Designer.ManagementControl
        internal static object LoadAssemblyFrom(object path) => Assembly.LoadFrom((string)path);
        // as in App.Designer.ManagementControl
        internal static object ReadFileText(object path) => File.ReadAllText((string)path);
        // as in App.Designer.ManagementControl
        internal static object ReadIniString(object section, object key, object defaultValue) => ElleTix.Sys.IniFile.GetString((string)section, (string)key, (string)defaultValue);
        // as in App.Designer.ManagementControl
        internal static void RemoveTabPage(object c, object e) => ((TabControl.TabPageCollection)c).Remove((TabPage)e);
        // as in App.Backup.BackupPanel
        internal static object ReplaceText(object c, object e, object g)
        {
            // Replace throws ArgumentException when the search text is empty. A null replacement
            // removes every match.
            return ((string)c).Replace((string)e, (string)g);
        }
        // as in App.Designer.ManagementControl
        internal static void SetAppAutoVersion(object version) => DbMapping.SystemConfig.AppAutoVersion = (string)version;
        // as in App.QuickAdd.QuickAddForm
        internal static void SetBorderStyle(object c, BorderStyle e)
        {
            ((DataGridView)c).BorderStyle = e;
        }
        // as in CodeEditor.CodeEditorPanel
        internal static void SetBraceBackColor(object object_0, Color color_0)
        {
            ((FastReport.Editor.IEditBraceMatching)object_0).BackColor = color_0;
        }
        // as in CodeEditor.CodeEditorPanel
        internal static void SetBracesOptions(object object_0, FastReport.Editor.TextSource.BracesOptions bracesOptions_0)
        {
            ((FastReport.Editor.IEditBraceMatching)object_0).BracesOptions = bracesOptions_0;
        }
        // as in App.Designer.ManagementControl
        internal static void SetCodeCompletionChars(object c, object e) => ((SyntaxParser)c).CodeCompletionChars = (Char[])e;
        // as in App.Activation.MainForm
        internal static void SetControlCursor(object L, object q) => ((System.Windows.Forms.Control)L).Cursor = (Cursor)q;
        // as in App.Activation.MainForm
        internal static void SetControlDock(object L, DockStyle q) => ((Control)L).Dock = q;
        // as in App.Designer.ManagementControl
        internal static void SetControlHeight(object c, int e) => ((Control)c).Height = e;
        // as in App.Designer.ManagementControl
        internal static void SetControlLeft(object c, int e) => ((Control)c).Left = e;
        // as in App.Designer.ManagementControl
        internal static void SetControlParent(object c, object e) => ((Control)c).Parent = (Control)e;
        // as in App.Designer.ManagementControl
        internal static void SetControlTop(object c, int e) => ((Control)c).Top = e;
        // as in App.Designer.ManagementControl
        internal static void SetControlWidth(object c, int e) => ((Control)c).Width = e;
        // as in App.Designer.ManagementControl
        internal static void SetEditorBorderStyle(object c, EditBorderStyle e) => ((SyntaxEdit)c).BorderStyle = e;
        // as in App.Designer.ManagementControl
        internal static void SetEditorSource(object c, object e) => ((SyntaxEdit)c).Source = (ITextSource)e;
        // as in App.Designer.ManagementControl
        internal static void SetFormClientCode(object c, object e) => ((SFORMRow)c).CLIENTCODE = (Byte[])e;
        // as in ElleTix.Sys.MenuTs
        internal static void SetFormManagement(object support, object management) => ((IManagementSupport)support).SetManagement((IManagement)management);
        // as in App.Designer.ManagementControl
        internal static void SetFormServerCode(object c, object e) => ((SFORMRow)c).SERVERCODE = (Byte[])e;
        // as in App.Designer.ManagementControl
        internal static void SetGutterOptions(object c, GutterOptions e) => ((IGutter)c).Options = e;
        // as in CodeEditor.CodeEditorPanel
        internal static void SetIndentOptions(object object_0, FastReport.Editor.TextSource.IndentOptions indentOptions_0)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).IndentOptions = indentOptions_0;
        }
        // as in ElleTix.Sys.No1GridLookup
        internal static void SetKeyHandled(object c, bool e)
        {
            ((KeyEventArgs)c).Handled = e;
        }
        // as in CodeEditor.CodeEditorPanel
        internal static void SetLexer(object object_0, object object_1)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).Lexer = (FastReport.Syntax.Lexer.ILexer)object_1;
        }
        // as in App.Designer.ManagementControl
        internal static void SetProcessArguments(object startInfo, object arguments) => ((ProcessStartInfo)startInfo).Arguments = (string)arguments;
        // as in App.Designer.ManagementControl
        internal static void SetProcessFileName(object startInfo, object fileName) => ((ProcessStartInfo)startInfo).FileName = (string)fileName;
        // as in App.Designer.ManagementControl
        internal static void SetProcessWindowStyle(object startInfo, ProcessWindowStyle style) => ((ProcessStartInfo)startInfo).WindowStyle = style;
        // as in App.Designer.ManagementControl
        internal static void SetSelectedComponents2(object c, object e) => ((ISelectionService)c).SetSelectedComponents((System.Collections.ICollection)e);
        // as in App.Designer.ManagementControl
        internal static void SetSelectionLength(object selection, int length) => ((FastReport.Editor.ISelection)selection).SelectionLength = length;
        // as in App.Designer.ManagementControl
        internal static void SetSelectionStart(object selection, int start) => ((FastReport.Editor.ISelection)selection).SelectionStart = start;
        // as in App.Designer.ManagementControl
        internal static void SetSelectionType(object c, SelectionType e) => ((ISelection)c).SelectionType = e;
        // as in CodeEditor.CodeEditorPanel
        internal static void SetSourceText(object object_0, object object_1)
        {
            ((FastReport.Editor.TextSource.TextSource)object_0).Text = (string)object_1;
        }
        // as in App.Designer.ManagementControl
        internal static void SetSyntaxOptions(object c, SyntaxOptions e) => ((SyntaxParser)c).Options = e;
        // as in App.Designer.ManagementControl
        internal static void SetTabSelectedIndex(object tabControl, int index) => ((TabControl)tabControl).SelectedIndex = index;
        // as in App.Activation.MainForm
        internal static void ShowErrorMessage(object message) => ElleTix.Sys.Msg.ShowError((string)message);
        // as in App.Activation.MainForm
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();
        // as in App.Activation.MainForm
        internal static void ShowInfoMessage(object L)
        {
            Msg.ShowInfo((string)L);
        }
        // as in App.BandTables.BandTableForm
        internal static object SplitString(object target, object value, System.StringSplitOptions options) => ((string)target).Split((char[])value, options);
        // as in App.Designer.ManagementControl
        internal static object StartProcess(object startInfo) => Process.Start((ProcessStartInfo)startInfo);
        // as in App.Designer.ManagementControl
        internal static object StartProcessByPath(object path) => Process.Start((string)path);
        // as in App.Backup.BackupPanel
        internal static bool StringEndsWith(object c, object e) => ((System.String)c).EndsWith((string)e);
        // as in App.Designer.ManagementControl
        internal static bool StringStartsWith(object c, object e) => ((string)c).StartsWith((string)e);
        // as in App.BandTables.BandTableForm
        internal static object SubstringFrom(object text, int startIndex) => ((string)text).Substring(startIndex);
        // as in App.Designer.ManagementControl
        internal static object SubstringRange(object c, int e, int g) => ((string)c).Substring(e, g);
        // as in InputMethod.TypingEngine
        internal static bool TextEquals(object c, object e)
        {
            return ((string)c).Equals((string)e);
        }
        // as in App.Designer.ManagementControl
        internal static object ToByteArray(object c)
        {
            return ConvertTo.ByteArr(c);
        }
        // as in App.BandTables.BandTableForm
        internal static object TrimText(object text) => ((string)text).Trim();
        // as in App.Designer.ManagementControl
        internal static void WriteFileText(object path, object contents) => File.WriteAllText((string)path, (string)contents);
    }
}
