/*
 * Builds a form designer around a design surface. The constructor creates the surface from the row
 * ID and kind, docks its view in the design page and hooks the component change events. Depending
 * on level, lock state and Shift, it also shows or removes buttons and code pages. Each code page
 * is built lazily, at most once, from the designer loader's code or from the SFORM or STABLEDESC
 * row that designKind picks. Toolbar clicks and keys are forwarded to helper methods, and the
 * static members wrap casts so callers can pass plain objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using DesignModes;
using FastReport.Editor;
using FastReport.Editor.TextSource;

namespace App.Designer
{
    /// <summary>
    /// The form designer's state and the parts of it that were missing: the design surface with its
    /// toolbox and property grid, the code pages (C#, Asp.net and Javascript code) and the handlers
    /// of the designer's buttons and keys.
    /// </summary>
    internal partial class ManagementControl
    {
        private IContainer components;
        /// <summary>
        /// Creates designSurface and supplies the property grid host, which the constructor places
        /// in propertyName and binds to the surface.
        /// </summary>
        private DesignerHostFactory activeContainer;
        private DesignSurfaceToolbox.DesignSurfaceToolboxBridge designSurface;
        /// <summary>The ID of the designed row (SFORM, or STABLEDESC for a table).</summary>
        private object documentPath;
        /// <summary>
        /// Picks the STABLEDESC row (Table) or the SFORM row (any other kind) when the server and
        /// client code pages load.
        /// </summary>
        private ControlKind designKind;
        /// <summary>Level 4 (the web edition of the tools): the Save and Visual Studio buttons work on its code.</summary>
        private bool isDesignerActive;
        /// <summary>The screen is scaled, so the layout is not saved.</summary>
        private bool isInitialized;
        /// <summary>
        /// Null until the first LoadCodePage call, which creates it along with codeLines and
        /// outputBuilder.
        /// </summary>
        private SyntaxEdit codeEditor;
        private TextSource codeLines;
        private NetSyntaxParser outputBuilder;
        private List<string> componentNames;
        /// <summary>
        /// Editors of the Asp.net and Javascript pages. A non-null value means that page is already
        /// loaded.
        /// </summary>
        private SyntaxEdit rowSource;
        private SyntaxEdit secondaryRowSource;

        /// <summary>
        /// The designer of the form (or of the table's add/edit form) with the given ID. Level 3 and
        /// above show the Save and Visual Studio buttons; with Shift held the "clear and recreate"
        /// button shows too, and the code pages stay even when the code is locked.
        /// </summary>
        public ManagementControl(string id, ControlKind kind, int level)
        {
            // Must run first, because the lines below use the buttons, pages and panels it
            // creates.
            InitializeComponent();
            isDesignerActive = level == 4;
            if (isDesignerActive)
            {
                // At level 4 the Visual Studio and Save buttons get images other than those set in
                // InitializeComponent.
                SetToolStripImage(scrollOffset, GetDefaultResource());
                SetToolStripImage(saveVisualButton, GetDefaultIcon());
            }
            documentPath = id;
            designKind = kind;
            // Levels 3 and 4 show both buttons. At level 2, for example, both calls pass false.
            SetToolStripVisible(saveVisualButton, level >= 3);
            SetToolStripVisible(scrollOffset, level >= 3);

            activeContainer = new DesignerHostFactory();
            SetControlParent(GetPropertyGridHost(activeContainer), propertyName);
            designSurface = activeContainer.CreateSurface(this);
            // The root starts at 400 by 400 pixels and is described by the same ID and kind kept
            // in documentPath and designKind.
            designSurface.CreateRootComponent(new DynamicCalls.ControlDescriptor(id, kind), new Size(400, 400));
            designSurface.SetToolboxItem(toolbox);
            designSurface.EnableDragandDrop();
            // A context change on the surface switches to the C# code page.
            designSurface.ContextChanged += new EventHandler(OnViewCode);
            // The cast assumes the surface provides IComponentChangeService. The three handlers
            // follow property changes, additions and removals of designed components.
            IComponentChangeService changes = (IComponentChangeService)GetDesignService(designSurface, typeof(IComponentChangeService));
            changes.ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged);
            changes.ComponentAdded += new ComponentEventHandler(OnComponentAdded);
            changes.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
            Control view = designSurface.GetView();
            view.Dock = DockStyle.Fill;
            view.BackColor = Color.White;
            SetControlParent(view, designPage);
            AssignPropertyGridItem(activeContainer, designSurface);

            // Equality means Shift alone, so Ctrl+Shift gives false.
            bool shift = GetModifierKeys() == Keys.Shift;
            SetToolStripVisible(clearDesignButton, shift);
            // Any scale other than exactly 1, such as 1.25, triggers the warning, and the
            // constructor still goes on.
            if (IsDecimalNotEqual(GetDisplayScale(), 1m))
            {
                ShowInfoMessage("Bạn không được phép thiết kế giao diện ở độ phân giải này");
                isInitialized = true;
            }
            // When code is locked, only level 3 or above with Shift keeps the pages. For example,
            // LockCode true, level 4 and no Shift gives false here, so all three pages are
            // removed.
            if (!ElleTix.Sys.MiraRix.LockCode || (level >= 3 && shift)) return;
            RemoveTabPage(GetTabPages(indentState), codePage);
            RemoveTabPage(GetTabPages(indentState), secondaryTag);
            RemoveTabPage(GetTabPages(indentState), errorMessage);
        }

        /// <summary>
        /// Always false.
        /// </summary>
        public bool DeleteSupport()
        {
            return false;
        }

        /// <summary>The designer's keys: on the design page the editing keys, elsewhere only Ctrl+S.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Strips modifiers, so Ctrl+Shift+Z still yields Z.
            Keys key = keyData & Keys.KeyCode;
            bool control = (keyData & Keys.Control) == Keys.Control;
            // Editing keys count only on tab 0 while focus is not in a ValueWrapper, so such an
            // editor keeps its own Delete, Down and clipboard keys.
            bool designing = GetSelectedTabIndex(indentState) == 0 && !(GetActiveControl(this) is ValueWrapper);
            // Ctrl+S is taken on every page. The other keys are taken only while designing. For
            // example, Ctrl+C on the Code page gives false and falls through to
            // base.ProcessCmdKey.
            bool handled = key == Keys.S && control
                || designing && (key == Keys.Delete || key == Keys.Escape || key == Keys.Down
                                 || control && (key == Keys.Z || key == Keys.Y || key == Keys.A || key == Keys.C || key == Keys.V || key == Keys.X || key == Keys.T));
            if (!handled) return base.ProcessCmdKey(ref msg, keyData);
            HandleKeyShortcut(this, new KeyEventArgs(keyData), (keyData & Keys.Shift) == Keys.Shift, control);
            // Returning true stops the key from reaching the focused child control.
            return true;
        }

        #region Buttons
        /// <summary>
        /// Bound in InitializeComponent to the Save (Ctrl + S) button's Click.
        /// </summary>
        private void OnFormResized(object sender, EventArgs e)
        {
            OnSaveClick(sender, e);
        }

        /// <summary>
        /// Bound to the checkable Tab (Ctrl + T) button.
        /// </summary>
        private void DIwnLenrEW(object sender, EventArgs e)
        {
            OnTabOrderClick(sender, e);
        }

        /// <summary>
        /// Bound to saveVisualButton. It passes the C# code text source, the row ID and whether the
        /// level is 4.
        /// </summary>
        private void OnChangeRaised(object sender, EventArgs e)
        {
            SyncScripts(codeLines, documentPath, isDesignerActive);
        }

        /// <summary>
        /// Runs on every tab change of indentState.
        /// </summary>
        private void UpdateCommandState(object sender, EventArgs e)
        {
            OnTabSelectedIndexChanged(sender, e);
        }

        private void OnViewCode(object sender, EventArgs e)
        {
            SetSelectedTab(indentState, codePage);
        }
        #endregion

        #region Code pages
        /// <summary>The form's C# code: the stored code, or a new class for the designed root.</summary>
        private void LoadCodePage()
        {
            // Runs only once: it builds the editor and text source, fills them from the designer
            // loader's code and adds the editor to the Code page. Later calls reuse them.
            if (codeEditor == null)
            {
                codeLines = new TextSource();
                codeEditor = CreateSyntaxEditor(codeLines, out outputBuilder);
                SetEditorText(codeLines, designSurface.GetDesignerLoader().GetCode());
                AddControlToCollection(GetControlCollection(codePage), codeEditor);
            }
            // Runs on every call, not only the first.
            CollectComponentNames();
            SelectControl(codeEditor);
        }

        private void LoadSecondaryPage()
        {
            if (rowSource != null) return;
            // The cast holds because documentPath is only ever assigned the constructor's string
            // id.
            rowSource = LoadCodeEditor(secondaryTag, designKind == ControlKind.Table ? GetStableDescServerCode(new STABLEDESCRow((string)documentPath)) : GetFormServerCode(new SFORMRow((string)documentPath)));
        }

        private void LoadErrorPage()
        {
            if (secondaryRowSource != null) return;
            secondaryRowSource = LoadCodeEditor(errorMessage, designKind == ControlKind.Table ? GetStableDescClientCode(new STABLEDESCRow((string)documentPath)) : GetFormClientCode(new SFORMRow((string)documentPath)));
        }

        /// <summary>
        /// Shared by both lazy pages. It builds a fresh source and editor, converts the stored
        /// bytes to text and adds the editor to the page. The parser is discarded.
        /// </summary>
        private SyntaxEdit LoadCodeEditor(TabPage page, object code)
        {
            NetSyntaxParser parser;
            TextSource source = new TextSource();
            SyntaxEdit editor = CreateSyntaxEditor(source, out parser);
            SetEditorText(source, BytesToString(code));
            AddControlToCollection(GetControlCollection(page), editor);
            return editor;
        }

        /// <summary>The code text as the editor holds it now.</summary>
        private void RefreshSourceCode()
        {
            // Copies the editor's current text into codeLines, the source OnChangeRaised passes
            // on.
            SetEditorText(codeLines, GetControlText(codeEditor));
        }

        internal string CreateUniqueMethodName(IComponent component, EventDescriptor e)
        {
            // Both methods call LoadCodePage first, so the code editor exists before a handler is
            // built or looked up.
            LoadCodePage();
            return BuildHandlerDeclaration(component, e);
        }

        internal bool ShowCode(IComponent component, EventDescriptor e, string methodName)
        {
            LoadCodePage();
            return IsHandlerPresent(component, e, methodName);
        }

        internal static void SetEditorBooleanOption(object editor, bool value)
        {
            SetControlAllowDrop(editor, value);
        }
        #endregion

        #region Toolbox and resources
        /// <summary>
        /// InitializeComponent calls these three setters with null. Each cast throws if the object
        /// is not an IToolboxItem.
        /// </summary>
        internal static void SetToolboxDesignerHost(object toolbox, object host)
        {
            ((PropertyDesign.IToolboxItem)toolbox).DesignerHost = (IDesignerHost)host;
        }

        internal static void SetToolboxFilePath(object toolbox, object path)
        {
            ((PropertyDesign.IToolboxItem)toolbox).FilePath = (string)path;
        }

        internal static void SetToolboxSelectedCategory(object toolbox, object category)
        {
            ((PropertyDesign.IToolboxItem)toolbox).SelectedCategory = (string)category;
        }

        /// <summary>
        /// Images for the Save, clear, Tab, Visual Studio and Save visual buttons, in that order.
        /// The constructor replaces the last two at level 4.
        /// </summary>
        internal static object GetResourceBlobA() { return ElleTix.Sys.Properties.Resources.save; }
        internal static object GetResourceBlobB() { return ElleTix.Sys.Properties.Resources.clear; }
        internal static object GetResourceBlobC() { return ElleTix.Sys.Properties.Resources.Properties; }
        internal static object GetResourceBlobD() { return ElleTix.Sys.Properties.Resources.GetToolbarImages(); }
        internal static object GetResourceBlobE() { return ElleTix.Sys.Properties.Resources.GetResourceData(); }
        #endregion

        #region Code files (Visual Studio)
        internal static object LoadDatabaseTable(object database, object sql)
        {
            return ((ElleTix.Db.Database)database).GetTable((string)sql);
        }

        internal static object ResolveHelperValue(object row)
        {
            return BuildFileName(row);
        }

        internal static void StoreEntryValue(object editor, object currentId, object fileName, object row, bool touchMode)
        {
            ExportRow(editor, currentId, fileName, row, touchMode);
        }

        /// <summary>
        /// Both setters only replace the row's TSCODE bytes in memory and do not save the row.
        /// </summary>
        internal static void SetStableDescScript(object row, object value)
        {
            ((STABLEDESCRow)row).TSCODE = (byte[])value;
        }

        internal static void SetFormScript(object row, object value)
        {
            ((SFORMRow)row).TSCODE = (byte[])value;
        }

        /// <summary>
        /// Saves the row through its Update method.
        /// </summary>
        internal static void SaveReportRow(object row)
        {
            ((ElleTix.Db.BaseRow<SREPORTInfo>)row).Update();
        }

        internal static void SetSharedConfigCode(object value)
        {
            DbMapping.SystemConfig.SharedCode = (byte[])value;
        }

        /// <summary>
        /// A static route to the instance's DisposeControl, which hands straight to base.Dispose.
        /// </summary>
        internal static void DisposeContainer(object control, bool disposing)
        {
            ((ManagementControl)control).DisposeControl(disposing);
        }

        private void DisposeControl(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>Writes the file unless it already holds the same text.</summary>
        internal static void WriteIfChanged(object path, object content)
        {
            // A missing file is always written. An existing file with equal text is left
            // untouched.
            if (FileExists(path) && AreStringsEqual(ReadFileText(path), content)) return;
            WriteFileText(path, content);
        }
        #endregion
    }
}
