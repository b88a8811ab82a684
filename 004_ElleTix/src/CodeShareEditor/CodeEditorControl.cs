/*
 * A WinForms user control that hosts a FastReport syntax editor for C# source, which is stored as
 * byte arrays in DbMapping.SystemConfig in one of two slots picked by the constructor's argument.
 * The constructor sets WasmUpdate, and InitializeEditor reads it to choose the slot and the
 * fallback template, so the flag must be set before the editor is built. On the toolbar, Update
 * writes the editor text back into the same slot and then calls BuildToolPanel.ConfigureRuntime,
 * while the other two buttons pass only the flag to BuildToolPanel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Editor;
using ElleTix.Utils;

namespace CodeShareEditor
{
    internal partial class CodeEditorControl : UserControl
    {
        /// <summary>
        /// Created in InitializeEditor and null until then; tsbUpdate_Click reads its text.
        /// </summary>
        SyntaxEdit txtEditor = null;
        FastReport.Editor.TextSource.TextSource textSource = null;
        FastReport.Syntax.Parsers.CsParser csParser = null;
        /// <summary>
        /// Mode flag, fixed in the constructor. True selects SharedCodeWeb, the short web template
        /// and the alternate toolbar icons; false selects SharedCode and the full IPlugin template.
        /// </summary>
        bool WasmUpdate = false;
        object components = null;
        System.Windows.Forms.ToolStrip toolStrip1 = null;
        System.Windows.Forms.ToolStripButton tsbUpdate = null;
        System.Windows.Forms.ToolStripButton tsbVisualStudio = null;
        System.Windows.Forms.ToolStripButton tsbSaveVisual = null;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CodeEditorControl(int f)
        {
            RunStartupTasks();
            DyS7K3KNbjZ15aBAdCgK(this);
            InitializeComponent();
            // Only an argument of exactly 4 sets the flag, and any other value leaves desktop
            // mode. It is assigned after InitializeComponent and before InitializeEditor, which
            // branches on it.
            this.WasmUpdate = f == 4 ? true :false;
            InitializeEditor();
            if (this.WasmUpdate)
            {
                // In web mode the icons set by InitializeComponent are replaced, while the
                // buttons' text, size and click handlers stay as they were.
                SetToolStripItemImage(this.tsbVisualStudio, GetVisualStudioIconLarge());
                SetToolStripItemImage(this.tsbSaveVisual, GetSaveIcon());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeEditor()
        {
            this.txtEditor = new SyntaxEdit();
            // The property is reached through the type, so this delay applies to every editor in
            // the process, not only this one.
            FastReport.Editor.EditConsts.DefaultCompletionStartDelay = 1;
            this.textSource = new FastReport.Editor.TextSource.TextSource();
            // The text buffer is attached first, and SetSourceText later writes into this same
            // source.
            SetEditorSource(this.txtEditor, this.textSource);
            this.csParser = new FastReport.Syntax.Parsers.CsParser();

            // 
            // txtEditor
            // 
            SetParserOptions(this.csParser, (FastReport.Syntax.SyntaxOptions)47);
            // The library's completion characters come as a string and are turned into a char
            // array because CodeCompletionChars takes char[].
            SetCompletionChars(this.csParser, GetCompletionChars(FastReport.Syntax.Parsers.SyntaxParserConsts.ExtendedNetCodeCompletionChars));
            SetLexer(this.txtEditor, this.csParser);
            SetDock(this.txtEditor, DockStyle.Fill);
            SetBorderStyle(this.txtEditor, FastReport.Common.EditBorderStyle.None);
            SetAllowDrop(this.txtEditor, true);
            // These option values, like the parser options above, are cast from plain numbers
            // straight to their enum types.
            SetIndentOptions(this.txtEditor, (FastReport.Editor.TextSource.IndentOptions)3);
            SetNavigateOptions(this.txtEditor, (FastReport.Editor.TextSource.NavigateOptions)1);
            SetBracesOptions(GetBraces(this.txtEditor), (FastReport.Editor.TextSource.BracesOptions)3);
            SetBraceBackColor(GetBraces(this.txtEditor), GetBraceBackColor());
            SetAllowOutlining(GetOutlining(this.txtEditor), true);
            SetUseSpaces(GetDisplayLines(this.txtEditor), true);

            // Holds a boxed byte array read from whichever SystemConfig slot the mode selects.
            object buffer;
            if (this.WasmUpdate)
                buffer = GetSharedCodeWeb();
            else
                buffer = GetSharedCode();

            string source = (string)ConvertBytesToString(buffer);
            // Short-circuit evaluation keeps GetStringLength from running on null, so both a null
            // result and an empty string fall back to a template.
            if (source == null || GetStringLength(source) == 0)
            {
                if (!this.WasmUpdate)
                {
                    // Default desktop template: a No1Run.Plugin class implementing IPlugin with
                    // empty members and a placeholder Guid value that the replacement below swaps
                    // out.
                    source = @"using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.PluginHelper;
using System.Collections.Generic;

namespace No1Run
{
    public class Plugin : IPlugin
    {
        #region IPlugin Members

        public string PluginName
        {
            get { return ""Core""; }
        }

        public string Description
        {
            get { return """"; }
        }

        public string ModuleName
        {
            get { return """"; }
        }

        public int Version
        {
            get { return 1; }
        }

        public string VersionStr
        {
            get { return ""1.0.0""; }
        }

        public void Connect(IMain MainForm)
        {
            
        }

        public void Load()
        {
            
        }

        public void Init()
        {
            
        }

        public void Disconnect()
        {
            
        }

        public string PluginStatus
        {
            get { return """"; }
        }

        public string RegisteredTo
        {
            get { return """"; }
        }

        public PluginState GetState()
        {
            return PluginState.None;
        }

        public void About()
        {
            
        }

        public void Options()
        {
            
        }

        public void Register()
        {
            
        }

        public string Guid
        {
            get { return ""609e405c-87b8-4ece-aa9d-026779483296""; }
        }

        public int LoadOrder
        {
            get { return 1000; }
        }

        public bool IsSystem
        {
            get { return false; }
        }

        public void SendData(CrossDataObject obj)
        {
            
        }

        public List<ReminderObject> Reminder()
        {
            return null;
        }

        #endregion
    }
}
";
                }
                else
                {
                    // The web template has no Guid member, so the replacement below finds no match
                    // and returns this text unchanged.
                    source = "using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing System.Web;\r\nusing ElleTix.Web;\r\n\r\nnamespace No1Run\r\n{\r\n    public class Plugin:IPlugin\r\n    {\r\n        \r\n    }\r\n}";
                }
                // Gives each new desktop template a fresh GUID in place of every occurrence of the
                // placeholder, so new plugins do not share that literal. Stored text that was
                // non-empty skips this block and keeps its own GUID.
                source = (string)ReplaceText(source, "609e405c-87b8-4ece-aa9d-026779483296", CreateGuid().ToString());
            }

            // Loads the whole text in one step, replacing anything the buffer held.
            SetSourceText(this.textSource, source);
            UpdateControl(this.txtEditor);
            RegisterSyntaxAssemblies(this.csParser);
            // Added after the general registration, so the parser also knows the types of the
            // assembly returned by Config.
            AddParserAssembly(this.csParser, GetConfigValue());
            AddControl(GetControls(this), this.txtEditor);
            SetDock(this.txtEditor, DockStyle.Fill);
            // BringToFront puts the editor at the front of the Controls order. WinForms docks from
            // the back, so the top-docked ToolStrip takes its strip first and the Fill editor gets
            // only the space that remains.
            RaiseToFront(this.txtEditor);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on the disposing path, and the base call runs in both
            // cases.
            if (disposing && (this.components != null))
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds only the toolbar and the control's own size; the editor is added later by
        /// InitializeEditor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVisualStudio = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveVisual = new System.Windows.Forms.ToolStripButton();
            SuspendControlLayout(this.toolStrip1);
            SuspendEditorLayout(this);
            // 
            // toolStrip1
            // 
            SetFont(this.toolStrip1, new System.Drawing.Font("Segoe UI", 9F));
            AddToolStripItems(GetToolStripItems(this.toolStrip1), new System.Windows.Forms.ToolStripItem[] {
            (System.Windows.Forms.ToolStripItem)this.tsbUpdate,
            (System.Windows.Forms.ToolStripItem)this.toolStripSeparator1,
            (System.Windows.Forms.ToolStripItem)this.tsbVisualStudio,
            (System.Windows.Forms.ToolStripItem)this.tsbSaveVisual});
            SetLocation(this.toolStrip1, new System.Drawing.Point(0, 0));
            SetControlName(this.toolStrip1, "toolStrip1");
            SetControlSize(this.toolStrip1, new System.Drawing.Size(761, 25));
            SetTabIndex(this.toolStrip1, 0);
            SetControlText(this.toolStrip1, "toolStrip1");
            // 
            // tsbUpdate
            // 
            SetToolStripItemImage(this.tsbUpdate, GetUpdateIcon());
            SetImageTransparentColor(this.tsbUpdate, GetTransparentColor());
            SetToolStripItemName(this.tsbUpdate, "tsbUpdate");
            SetToolStripItemSize(this.tsbUpdate, new System.Drawing.Size(75, 22));
            SetToolStripItemText(this.tsbUpdate, "Cập nhật");
            AddClickHandler(this.tsbUpdate, new System.EventHandler(this.tsbUpdate_Click));
            // 
            // toolStripSeparator1
            // 
            SetToolStripItemName(this.toolStripSeparator1, "toolStripSeparator1");
            SetToolStripItemSize(this.toolStripSeparator1, new System.Drawing.Size(6, 25));
            // 
            // tsbVisualStudio
            // 
            SetToolStripItemImage(this.tsbVisualStudio, GetVisualStudioIcon());
            SetImageTransparentColor(this.tsbVisualStudio, GetTransparentColor());
            SetToolStripItemName(this.tsbVisualStudio, "tsbVisualStudio");
            SetToolStripItemSize(this.tsbVisualStudio, new System.Drawing.Size(95, 22));
            SetToolStripItemText(this.tsbVisualStudio, "Visual Studio");
            AddClickHandler(this.tsbVisualStudio, new System.EventHandler(this.tsbVisualStudio_Click));
            // 
            // tsbSaveVisual
            // 
            SetToolStripItemImage(this.tsbSaveVisual, GetSaveIconLarge());
            SetImageTransparentColor(this.tsbSaveVisual, GetTransparentColor());
            SetToolStripItemName(this.tsbSaveVisual, "tsbSaveVisual");
            SetToolStripItemSize(this.tsbSaveVisual, new System.Drawing.Size(51, 22));
            SetToolStripItemText(this.tsbSaveVisual, "Save");
            AddClickHandler(this.tsbSaveVisual, new System.EventHandler(this.tsbSaveVisual_Click));
            // 
            // ShareCodeEditor
            // 
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 13F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            AddControl(GetControls(this), this.toolStrip1);
            SetFormName(this, "ShareCodeEditor");
            SetFormSize(this, new System.Drawing.Size(761, 403));
            ResumeControlLayout(this.toolStrip1, false);
            PerformControlLayout(this.toolStrip1);
            ResumeEditorLayout(this, false);
            PerformEditorLayout(this);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // Writes the text back to the slot it was loaded from, converted by ConvertTo.ByteArr.
            // Nothing is checked or compiled here.
            if(this.WasmUpdate)
                SetSharedCodeWeb(ConvertStringToBytes(GetControlText(this.txtEditor)));
            else
                SetSharedCode(ConvertStringToBytes(GetControlText(this.txtEditor)));
            // Runs after the slot has been written, with the same mode flag.
            ApplyVisualStudioMode(this.WasmUpdate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbVisualStudio_Click(object sender, EventArgs e)
        {
            // Only the mode flag is passed; the editor's current text is not handed over.
            ApplyPluginState(this.WasmUpdate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbSaveVisual_Click(object sender, EventArgs e)
        {
            // Passes null, an empty string and the flag to BuildToolPanel.SyncScriptsToDatabase;
            // the editor text is not passed.
            ReportMessage(null, "", this.WasmUpdate);
        }
    }
}
