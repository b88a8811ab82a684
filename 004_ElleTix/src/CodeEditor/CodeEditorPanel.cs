/*
 * Hosts a C# syntax editor for one of two code blobs kept in system configuration, chosen by the
 * constructor's mode: 4 selects the web blob and any other value the core blob. Construction
 * builds the toolbar, then sets up the editor and parser and loads the stored bytes as text. It
 * falls back to a built-in template when the stored text is null or empty. The first toolbar
 * button writes the edited text back to the same configuration field, and all three buttons
 * forward the mode flag to the designer's management control. The many small static members each
 * cast their arguments and forward to a single framework or application call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FastReport;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Barcode;
using FastReport.Table;
using FastReport.Utils;
using ElleTix.Sys;
using ElleTix.Utils;
using DbMapping;
using FastReport.Editor;
using FastReport.Syntax;
using FastReport.Syntax.Parsers;
using FastReport.Editor.TextSource;

namespace CodeEditor
{
    /// <summary>
    /// Panel with a toolbar across the top and a fill-docked editor below it; the editor is created
    /// in code after the designer layout has run.
    /// </summary>
    internal class CodeEditorPanel : UserControl
    {
        /// <summary>
        /// Placeholder GUID that CoreTemplate also repeats in its Guid property. InitEditor swaps
        /// every occurrence for a fresh GUID, so each newly seeded core plugin gets its own
        /// identifier. WebTemplate contains no occurrence, so the swap leaves it unchanged.
        /// </summary>
        private const string TemplateGuid = "609e405c-87b8-4ece-aa9d-026779483296";

        /// <summary>
        /// Seed text for the web blob: a namespace holding an empty Plugin class that implements
        /// IPlugin. It is used only when the stored web code is null or empty.
        /// </summary>
        private const string WebTemplate = "using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing System.Web;\r\nusing ElleTix.Web;\r\n\r\nnamespace No1Run\r\n{\r\n    public class Plugin:IPlugin\r\n    {\r\n        \r\n    }\r\n}";

        /// <summary>
        /// Seed text for the core blob: a Plugin class with stubbed IPlugin members returning fixed
        /// values. Its Guid property carries the TemplateGuid placeholder.
        /// </summary>
        private const string CoreTemplate = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing ElleTix.PluginHelper;\r\nusing System.Collections.Generic;\r\n\r\nnamespace No1Run\r\n{\r\n    public class Plugin : IPlugin\r\n    {\r\n        #region IPlugin Members\r\n\r\n        public string PluginName\r\n        {\r\n            get { return \"Core\"; }\r\n        }\r\n\r\n        public string Description\r\n        {\r\n            get { return \"\"; }\r\n        }\r\n\r\n        public string ModuleName\r\n        {\r\n            get { return \"\"; }\r\n        }\r\n\r\n        public int Version\r\n        {\r\n            get { return 1; }\r\n        }\r\n\r\n        public string VersionStr\r\n        {\r\n            get { return \"1.0.0\"; }\r\n        }\r\n\r\n        public void Connect(IMain MainForm)\r\n        {\r\n            \r\n        }\r\n\r\n        public void Load()\r\n        {\r\n            \r\n        }\r\n\r\n        public void Init()\r\n        {\r\n            \r\n        }\r\n\r\n        public void Disconnect()\r\n        {\r\n            \r\n        }\r\n\r\n        public string PluginStatus\r\n        {\r\n            get { return \"\"; }\r\n        }\r\n\r\n        public string RegisteredTo\r\n        {\r\n            get { return \"\"; }\r\n        }\r\n\r\n        public PluginState GetState()\r\n        {\r\n            return PluginState.None;\r\n        }\r\n\r\n        public void About()\r\n        {\r\n            \r\n        }\r\n\r\n        public void Options()\r\n        {\r\n            \r\n        }\r\n\r\n        public void Register()\r\n        {\r\n            \r\n        }\r\n\r\n        public string Guid\r\n        {\r\n            get { return \"609e405c-87b8-4ece-aa9d-026779483296\"; }\r\n        }\r\n\r\n        public int LoadOrder\r\n        {\r\n            get { return 1000; }\r\n        }\r\n\r\n        public bool IsSystem\r\n        {\r\n            get { return false; }\r\n        }\r\n\r\n        public void SendData(CrossDataObject obj)\r\n        {\r\n            \r\n        }\r\n\r\n        public List<ReminderObject> Reminder()\r\n        {\r\n            return null;\r\n        }\r\n\r\n        #endregion\r\n    }\r\n}\r\n";

        private FastReport.Editor.SyntaxEdit edit;
        private FastReport.Editor.TextSource.TextSource textSource;
        private FastReport.Syntax.Parsers.CsParser syntaxParser;
        /// <summary>
        /// Set once in the constructor. It selects which configuration field is read and written,
        /// and it is passed to each of the three management-control calls.
        /// </summary>
        private bool isWeb = false;
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbVisualStudio;
        private ToolStripButton tsbSaveVisual;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// The flag is set before InitEditor because InitEditor reads it to choose the stored blob
        /// and the template.
        /// </summary>
        public CodeEditorPanel(int mode)
        {
            InitializeComponent();
            // For example, mode 4 gives isWeb true, while mode 1 or 0 gives false and the core
            // blob.
            this.isWeb = mode == 4;
            InitEditor();
            // Core mode keeps the button images set in InitializeComponent. Web mode replaces the
            // images of the second and third buttons.
            if (!this.isWeb)
            {
                return;
            }
            SetItemImage(this.tsbVisualStudio, GetSaveImage());
            SetItemImage(this.tsbSaveVisual, GetSaveVisualImage());
        }

        /// <summary>
        /// Builds the editor and parser, wires them together, loads the text and registers
        /// assemblies for completion. It then adds the editor to the panel and places it so docking
        /// fills the area below the toolbar.
        /// </summary>
        private void InitEditor()
        {
            this.edit = new FastReport.Editor.SyntaxEdit();
            // This is a static setting on the editor constants type, so it affects every editor
            // created afterwards, not only this one.
            FastReport.Editor.EditConsts.DefaultCompletionStartDelay = 1;
            this.textSource = new FastReport.Editor.TextSource.TextSource();
            // The text source is attached first, so the text assigned later appears in this
            // editor.
            SetSource(this.edit, this.textSource);
            this.syntaxParser = new FastReport.Syntax.Parsers.CsParser();
            // The flags are combined, so outlining, smart indent, completion, quick-info tips and
            // completion tabs are all on.
            SetSyntaxOptions(this.syntaxParser, SyntaxOptions.Outline | SyntaxOptions.SmartIndent | SyntaxOptions.CodeCompletion | SyntaxOptions.QuickInfoTips | SyntaxOptions.CodeCompletionTabs);
            // The parser's extended completion-trigger string is turned into a char array, because
            // the parser property takes char[].
            SetCodeCompletionChars(this.syntaxParser, GetCompletionChars(FastReport.Syntax.Parsers.SyntaxParserConsts.ExtendedNetCodeCompletionChars));
            SetLexer(this.edit, this.syntaxParser);
            SetDock(this.edit, DockStyle.Fill);
            SetBorderStyle(this.edit, FastReport.Common.EditBorderStyle.None);
            SetAllowDrop(this.edit, true);
            SetIndentOptions(this.edit, IndentOptions.AutoIndent | IndentOptions.SmartIndent);
            SetNavigateOptions(this.edit, NavigateOptions.BeyondEol);
            // GetBraces returns the editor's brace-matching object each time, so this line and the
            // next configure the same object: highlighting on, with a light gray background.
            SetBracesOptions(GetBraces(this.edit), BracesOptions.Highlight | BracesOptions.HighlightBounds);
            SetBraceBackColor(GetBraces(this.edit), GetBraceHighlightColor());
            SetAllowOutlining(GetOutlining(this.edit), true);
            SetUseSpaces(GetDisplayLines(this.edit), true);
            // Reads the web or core bytes and decodes them to a string with the application's
            // converter.
            string text = (string)DecodeBytes(this.isWeb ? GetSharedCodeWeb() : GetSharedCode());
            // The || short-circuits, so GetLength is never called on null. A missing or empty
            // blob, for example on a fresh configuration, falls through to the template.
            if (text == null || GetLength(text) == 0)
            {
                text = this.isWeb ? WebTemplate : CoreTemplate;
                // Guid.ToString gives the hyphenated 36-character form, and Replace substitutes it
                // for every occurrence of the placeholder.
                text = (string)ReplaceText(text, TemplateGuid, CreateGuid().ToString());
            }
            SetSourceText(this.textSource, text);
            UpdateControl(this.edit);
            // Registers all assemblies with the parser first, then the application's compiled-code
            // assembly, so completion can offer types from both.
            RegisterAllAssemblies2(this.syntaxParser);
            RegisterAssembly2(this.syntaxParser, GetConfig());
            AddControl(GetControls(this), this.edit);
            SetDock(this.edit, DockStyle.Fill);
            // Controls.Add puts the editor at the back of the z-order, where it would dock first
            // and take the whole area under the toolbar. Bringing it to the front makes it dock
            // last, so it fills only the space the toolbar leaves.
            BringEditorToFront(this.edit);
        }

        /// <summary>
        /// Saves the edited text into the configuration field for the current mode. Nothing is
        /// written to the other mode's field.
        /// </summary>
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            if (!this.isWeb)
            {
                SetSharedCode(ToByteArray(GetEditorText(this.edit)));
            }
            else
            {
                SetSharedCodeWeb(ToByteArray(GetEditorText(this.edit)));
            }
            // Runs after the store, so the management-control call comes after the configuration
            // already holds the edited bytes.
            ApplyOutlining(this.isWeb);
        }

        /// <summary>
        /// Passes only the mode flag to the management control's OpenSolution. The editor text is
        /// not read here.
        /// </summary>
        private void tsbVisualStudio_Click(object sender, EventArgs e)
        {
            ApplyDirtyState(this.isWeb);
        }

        /// <summary>
        /// Calls SyncScripts with null, an empty string and the mode flag.
        /// </summary>
        private void tsbSaveVisual_Click(object sender, EventArgs e)
        {
            NotifyChanged(null, "", this.isWeb);
        }

        /// <summary>
        /// Standard dispose pattern: owned components are disposed only on an explicit dispose,
        /// never from a finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout for the toolbar and its four items. Layout is suspended on both
        /// the toolbar and the panel while properties are set, then resumed without an immediate
        /// pass, and each runs PerformLayout once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbUpdate = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbVisualStudio = new ToolStripButton();
            this.tsbSaveVisual = new ToolStripButton();
            SuspendToolStripLayout(this.toolStrip1);
            SuspendPanelLayout(this);
            SetFont(this.toolStrip1, new Font("Segoe UI", 9f));
            AddToolStripItems(GetToolStripItems(this.toolStrip1), new ToolStripItem[]
            {
                this.tsbUpdate,
                this.toolStripSeparator1,
                this.tsbVisualStudio,
                this.tsbSaveVisual
            });
            SetLocation(this.toolStrip1, new Point(0, 0));
            SetControlName(this.toolStrip1, "toolStrip1");
            SetSize(this.toolStrip1, new Size(761, 25));
            SetTabIndex(this.toolStrip1, 0);
            SetControlText(this.toolStrip1, "toolStrip1");
            SetItemImage(this.tsbUpdate, GetRunImage());
            SetImageTransparentColor(this.tsbUpdate, GetTransparentColor());
            SetItemName(this.tsbUpdate, "tsbUpdate");
            SetItemSize(this.tsbUpdate, new Size(75, 22));
            SetItemText(this.tsbUpdate, "Cập nhật");
            AddClickHandler(this.tsbUpdate, new EventHandler(this.tsbUpdate_Click));
            SetItemName(this.toolStripSeparator1, "toolStripSeparator1");
            SetItemSize(this.toolStripSeparator1, new Size(6, 25));
            SetItemImage(this.tsbVisualStudio, GetVisualStudioImage());
            SetImageTransparentColor(this.tsbVisualStudio, GetTransparentColor());
            SetItemName(this.tsbVisualStudio, "tsbVisualStudio");
            SetItemSize(this.tsbVisualStudio, new Size(95, 22));
            SetItemText(this.tsbVisualStudio, "Visual Studio");
            AddClickHandler(this.tsbVisualStudio, new EventHandler(this.tsbVisualStudio_Click));
            SetItemImage(this.tsbSaveVisual, GetUpdateImage());
            SetImageTransparentColor(this.tsbSaveVisual, GetTransparentColor());
            SetItemName(this.tsbSaveVisual, "tsbSaveVisual");
            SetItemSize(this.tsbSaveVisual, new Size(51, 22));
            SetItemText(this.tsbSaveVisual, "Save");
            AddClickHandler(this.tsbSaveVisual, new EventHandler(this.tsbSaveVisual_Click));
            SetAutoScaleDimensions(this, new SizeF(6f, 13f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            AddControl(GetControls(this), this.toolStrip1);
            SetPanelName(this, "ShareCodeEditor");
            SetPanelSize(this, new Size(761, 403));
            ResumeToolStripLayout(this.toolStrip1, false);
            PerformToolStripLayout(this.toolStrip1);
            ResumeEditorLayout(this, false);
            PerformPanelLayout(this);
        }

        /// <summary>
        /// This and the other resource getters return images from the application's resources. The
        /// caller casts them to Image when assigning.
        /// </summary>
        internal static object GetSaveImage()
        {
            return ElleTix.Sys.Properties.Resources.ekHR0J26Zc();
        }

        /// <summary>
        /// Like every wrapper below, this casts its object arguments. A value of the wrong type
        /// throws InvalidCastException, and null passes through the cast unchanged.
        /// </summary>
        internal static void SetItemImage(object object_0, object object_1)
        {
            ((ToolStripItem)object_0).Image = (Image)object_1;
        }

        internal static object GetSaveVisualImage()
        {
            return ElleTix.Sys.Properties.Resources.SaveVisualImage();
        }

        internal static void SetSource(object object_0, object object_1)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).Source = (FastReport.Editor.TextSource.ITextSource)object_1;
        }

        internal static void SetSyntaxOptions(object object_0, FastReport.Syntax.SyntaxOptions syntaxOptions_0)
        {
            ((FastReport.Syntax.SyntaxParser)object_0).Options = syntaxOptions_0;
        }

        /// <summary>
        /// Throws NullReferenceException if given null, because ToCharArray is called directly.
        /// </summary>
        internal static object GetCompletionChars(object object_0)
        {
            return ((string)object_0).ToCharArray();
        }

        internal static void SetCodeCompletionChars(object object_0, object object_1)
        {
            ((FastReport.Syntax.SyntaxParser)object_0).CodeCompletionChars = (char[])object_1;
        }

        internal static void SetLexer(object object_0, object object_1)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).Lexer = (FastReport.Syntax.Lexer.ILexer)object_1;
        }

        internal static void SetDock(object object_0, DockStyle dockStyle_0)
        {
            ((Control)object_0).Dock = dockStyle_0;
        }

        internal static void SetBorderStyle(object object_0, FastReport.Common.EditBorderStyle editBorderStyle_0)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).BorderStyle = editBorderStyle_0;
        }

        internal static void SetAllowDrop(object object_0, bool bool_0)
        {
            ((Control)object_0).AllowDrop = bool_0;
        }

        internal static void SetIndentOptions(object object_0, FastReport.Editor.TextSource.IndentOptions indentOptions_0)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).IndentOptions = indentOptions_0;
        }

        internal static void SetNavigateOptions(object object_0, FastReport.Editor.TextSource.NavigateOptions navigateOptions_0)
        {
            ((FastReport.Editor.SyntaxEdit)object_0).NavigateOptions = navigateOptions_0;
        }

        internal static object GetBraces(object object_0)
        {
            return ((FastReport.Editor.SyntaxEdit)object_0).Braces;
        }

        internal static void SetBracesOptions(object object_0, FastReport.Editor.TextSource.BracesOptions bracesOptions_0)
        {
            ((FastReport.Editor.IEditBraceMatching)object_0).BracesOptions = bracesOptions_0;
        }

        internal static Color GetBraceHighlightColor()
        {
            return Color.LightGray;
        }

        internal static void SetBraceBackColor(object object_0, Color color_0)
        {
            ((FastReport.Editor.IEditBraceMatching)object_0).BackColor = color_0;
        }

        internal static object GetOutlining(object object_0)
        {
            return ((FastReport.Editor.SyntaxEdit)object_0).Outlining;
        }

        internal static void SetAllowOutlining(object object_0, bool bool_0)
        {
            ((FastReport.Editor.IOutlining)object_0).AllowOutlining = bool_0;
        }

        internal static object GetDisplayLines(object object_0)
        {
            return ((FastReport.Editor.SyntaxEdit)object_0).DisplayLines;
        }

        internal static void SetUseSpaces(object object_0, bool bool_0)
        {
            ((FastReport.Editor.TextSource.ITabulation)object_0).UseSpaces = bool_0;
        }

        internal static object GetSharedCode()
        {
            return DbMapping.SystemConfig.SharedCode;
        }

        internal static object GetSharedCodeWeb()
        {
            return DbMapping.SystemConfig.SharedCodeWeb;
        }

        /// <summary>
        /// The argument must be a byte[] or null for the cast to succeed. The result goes to the
        /// converter, and the caller casts it back to string.
        /// </summary>
        internal static object DecodeBytes(object object_0)
        {
            return ElleTix.Utils.ConvertTo.StringEx((byte[])object_0);
        }

        /// <summary>
        /// Only called after the null check in InitEditor, so a null argument does not reach this
        /// line.
        /// </summary>
        internal static int GetLength(object object_0)
        {
            return ((string)object_0).Length;
        }

        internal static Guid CreateGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// String.Replace is ordinal and replaces every match. For example, both placeholder
        /// occurrences in a template would change, but the core template holds one.
        /// </summary>
        internal static object ReplaceText(object object_0, object object_1, object object_2)
        {
            return ((string)object_0).Replace((string)object_1, (string)object_2);
        }

        internal static void SetSourceText(object object_0, object object_1)
        {
            ((FastReport.Editor.TextSource.TextSource)object_0).Text = (string)object_1;
        }

        internal static void UpdateControl(object object_0)
        {
            ((Control)object_0).Update();
        }

        /// <summary>
        /// Registers every assembly with the parser's type lookup. RegisterAssembly2 then adds one
        /// more.
        /// </summary>
        internal static void RegisterAllAssemblies2(object object_0)
        {
            ((FastReport.Editor.NetSyntaxParser)object_0).RegisterAllAssemblies();
        }

        internal static object GetConfig()
        {
            return ElleTix.Sys.Config.GetCompiledCode();
        }

        /// <summary>
        /// The compiled-code object from configuration must be an Assembly, or this cast throws.
        /// </summary>
        internal static void RegisterAssembly2(object object_0, object object_1)
        {
            ((FastReport.Editor.NetSyntaxParser)object_0).RegisterAssembly((System.Reflection.Assembly)object_1);
        }

        internal static object GetControls(object object_0)
        {
            return ((Control)object_0).Controls;
        }

        internal static void AddControl(object object_0, object object_1)
        {
            ((Control.ControlCollection)object_0).Add((Control)object_1);
        }

        internal static void BringEditorToFront(object object_0)
        {
            ((Control)object_0).BringToFront();
        }

        /// <summary>
        /// Returns the editor control's Text, which is the full edited source that tsbUpdate_Click
        /// saves.
        /// </summary>
        internal static object GetEditorText(object object_0)
        {
            return ((Control)object_0).Text;
        }

        /// <summary>
        /// Converts the editor text with the application's converter. The two setters below cast
        /// the result to byte[].
        /// </summary>
        internal static object ToByteArray(object object_0)
        {
            return ElleTix.Utils.ConvertTo.ByteArr(object_0);
        }

        /// <summary>
        /// Overwrites the stored web blob. InitEditor reads it back when a panel is next built in
        /// web mode.
        /// </summary>
        internal static void SetSharedCodeWeb(object object_0)
        {
            DbMapping.SystemConfig.SharedCodeWeb = (byte[])object_0;
        }

        /// <summary>
        /// Overwrites the stored core blob. It is read back in core mode.
        /// </summary>
        internal static void SetSharedCode(object object_0)
        {
            DbMapping.SystemConfig.SharedCode = (byte[])object_0;
        }

        /// <summary>
        /// Forwards the mode flag to the management control's ApplyDesignState.
        /// </summary>
        internal static void ApplyOutlining(bool bool_0)
        {
            App.Designer.ManagementControl.ApplyDesignState(bool_0);
        }

        /// <summary>
        /// Forwards the mode flag to the management control's OpenSolution.
        /// </summary>
        internal static void ApplyDirtyState(bool bool_0)
        {
            App.Designer.ManagementControl.OpenSolution(bool_0);
        }

        /// <summary>
        /// Forwards all three arguments unchanged to SyncScripts.
        /// </summary>
        internal static void NotifyChanged(object object_0, object object_1, bool bool_0)
        {
            App.Designer.ManagementControl.SyncScripts(object_0, object_1, bool_0);
        }

        /// <summary>
        /// Called from Dispose only when the container is non-null.
        /// </summary>
        internal static void DisposeObject(object object_0)
        {
            ((IDisposable)object_0).Dispose();
        }

        /// <summary>
        /// Identical to SuspendPanelLayout. The two are used for the toolbar and the panel
        /// respectively.
        /// </summary>
        internal static void SuspendToolStripLayout(object object_0)
        {
            ((Control)object_0).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object object_0)
        {
            ((Control)object_0).SuspendLayout();
        }

        internal static void SetFont(object object_0, object object_1)
        {
            ((Control)object_0).Font = (Font)object_1;
        }

        internal static object GetToolStripItems(object object_0)
        {
            return ((ToolStrip)object_0).Items;
        }

        internal static void AddToolStripItems(object object_0, object object_1)
        {
            ((ToolStripItemCollection)object_0).AddRange((ToolStripItem[])object_1);
        }

        internal static void SetLocation(object object_0, Point point_0)
        {
            ((Control)object_0).Location = point_0;
        }

        internal static void SetControlName(object object_0, object object_1)
        {
            ((Control)object_0).Name = (string)object_1;
        }

        internal static void SetSize(object object_0, Size size_0)
        {
            ((Control)object_0).Size = size_0;
        }

        internal static void SetTabIndex(object object_0, int int_0)
        {
            ((Control)object_0).TabIndex = int_0;
        }

        internal static void SetControlText(object object_0, object object_1)
        {
            ((Control)object_0).Text = (string)object_1;
        }

        internal static object GetRunImage()
        {
            return ElleTix.Sys.Properties.Resources.save;
        }

        /// <summary>
        /// Pixels of this color in the button images are drawn transparent.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Magenta;
        }

        internal static void SetImageTransparentColor(object object_0, Color color_0)
        {
            ((ToolStripItem)object_0).ImageTransparentColor = color_0;
        }

        internal static void SetItemName(object object_0, object object_1)
        {
            ((ToolStripItem)object_0).Name = (string)object_1;
        }

        internal static void SetItemSize(object object_0, Size size_0)
        {
            ((ToolStripItem)object_0).Size = size_0;
        }

        internal static void SetItemText(object object_0, object object_1)
        {
            ((ToolStripItem)object_0).Text = (string)object_1;
        }

        internal static void AddClickHandler(object object_0, object object_1)
        {
            ((ToolStripItem)object_0).Click += (EventHandler)object_1;
        }

        internal static object GetVisualStudioImage()
        {
            return ElleTix.Sys.Properties.Resources.VisualStudioImage();
        }

        internal static object GetUpdateImage()
        {
            return ElleTix.Sys.Properties.Resources.H2ZRfAlQ5U();
        }

        /// <summary>
        /// A 6×13 base, used with font scaling, lets the form rescale sizes when the runtime font
        /// differs.
        /// </summary>
        internal static void SetAutoScaleDimensions(object object_0, SizeF sizeF_0)
        {
            ((ContainerControl)object_0).AutoScaleDimensions = sizeF_0;
        }

        internal static void SetAutoScaleMode(object object_0, AutoScaleMode autoScaleMode_0)
        {
            ((ContainerControl)object_0).AutoScaleMode = autoScaleMode_0;
        }

        internal static void SetPanelName(object object_0, object object_1)
        {
            ((Control)object_0).Name = (string)object_1;
        }

        internal static void SetPanelSize(object object_0, Size size_0)
        {
            ((Control)object_0).Size = size_0;
        }

        /// <summary>
        /// false defers layout. PerformToolStripLayout then runs one pass after all toolbar
        /// properties are set.
        /// </summary>
        internal static void ResumeToolStripLayout(object object_0, bool bool_0)
        {
            ((Control)object_0).ResumeLayout(bool_0);
        }

        internal static void PerformToolStripLayout(object object_0)
        {
            ((Control)object_0).PerformLayout();
        }

        /// <summary>
        /// Resumes the panel's layout without a pass. PerformPanelLayout performs it once at the
        /// end of InitializeComponent.
        /// </summary>
        internal static void ResumeEditorLayout(object object_0, bool bool_0)
        {
            ((Control)object_0).ResumeLayout(bool_0);
        }

        internal static void PerformPanelLayout(object object_0)
        {
            ((Control)object_0).PerformLayout();
        }
    }
}
