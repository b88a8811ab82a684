/*
 * Static one-line wrappers that the constructor, InitializeComponent, InitializeEditor and the
 * click handlers call instead of touching WinForms, FastReport and application members directly.
 * Most take object and cast it to the concrete type before setting one property or calling one
 * method, so passing the wrong kind of object fails with an InvalidCastException at run time, not
 * at compile time. Getters return their values boxed as object, and the matching setter casts them
 * back, as GetBraces feeds SetBracesOptions. Every wrapper is marked NoInlining, so each stays a
 * separate call.
 */
using System;
using System.Windows.Forms;
using FastReport.Editor;
using System.Drawing;
using ElleTix.Utils;

namespace CodeShareEditor
{
    partial class CodeEditorControl
    {
        /// <summary>
        /// The constructor calls this first, before any child control is created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            Startup.StartupHelper.BoeOhU7FKmS7A();
        }

        /// <summary>
        /// Called only in web mode, to replace the Visual Studio button's image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVisualStudioIconLarge()
        {
            return global::ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
        }

        /// <summary>
        /// Any object that is not an Image throws on the cast; null clears the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object e) => ((ToolStripItem)(c)).Image = ((global::System.Drawing.Image)(e));

        /// <summary>
        /// Returns the same SaveVisualImage resource as GetSaveIconLarge, so in web mode the Save
        /// button is set to the image it already shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSaveIcon()
        {
            return global::ElleTix.Sys.Properties.Resources.SaveVisualImage();
        }

        /// <summary>
        /// InitializeEditor passes the concrete TextSource here, the same object SetSourceText
        /// later casts back to its class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetEditorSource(object c, object e) => ((SyntaxEdit)(c)).Source = ((FastReport.Editor.TextSource.ITextSource)(e));
        /// <summary>
        /// Options is declared on SyntaxParser, so the CsParser is handled through that base type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetParserOptions(object c, FastReport.Syntax.SyntaxOptions e) => ((FastReport.Syntax.SyntaxParser)(c)).Options = e;
        /// <summary>
        /// Copies the string into a new array on every call; a null string throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompletionChars(object c) => ((string)(c)).ToCharArray();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCompletionChars(object c, object e) => ((FastReport.Syntax.SyntaxParser)(c)).CodeCompletionChars = ((char[])(e));
        /// <summary>
        /// The same CsParser instance serves as the lexer, cast to ILexer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLexer(object c, object e) => ((global::FastReport.Editor.SyntaxEdit)(c)).Lexer = ((FastReport.Syntax.Lexer.ILexer)(e));
        /// <summary>
        /// Used twice on the editor, and it works for any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle e) => ((global::System.Windows.Forms.Control)(c)).Dock = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, FastReport.Common.EditBorderStyle e) => ((global::FastReport.Editor.SyntaxEdit)(c)).BorderStyle = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object c, bool e) => ((global::System.Windows.Forms.Control)(c)).AllowDrop = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIndentOptions(object c, FastReport.Editor.TextSource.IndentOptions e) => ((global::FastReport.Editor.SyntaxEdit)(c)).IndentOptions = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNavigateOptions(object c, FastReport.Editor.TextSource.NavigateOptions e) => ((global::FastReport.Editor.SyntaxEdit)(c)).NavigateOptions = e;
        /// <summary>
        /// Reads the Braces property on every call; SetBracesOptions and SetBraceBackColor cast the
        /// result to IEditBraceMatching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBraces(object c) => ((global::FastReport.Editor.SyntaxEdit)(c)).Braces;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBracesOptions(object c, FastReport.Editor.TextSource.BracesOptions e) => ((FastReport.Editor.IEditBraceMatching)(c)).BracesOptions = e;
        /// <summary>
        /// A fixed light grey background for matched braces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBraceBackColor() => Color.LightGray;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBraceBackColor(object c, Color e) => ((FastReport.Editor.IEditBraceMatching)(c)).BackColor = e;
        /// <summary>
        /// The Outlining object is cast to IOutlining by SetAllowOutlining.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOutlining(object c) => ((global::FastReport.Editor.SyntaxEdit)(c)).Outlining;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowOutlining(object c, bool e) => ((FastReport.Editor.IOutlining)(c)).AllowOutlining = e;
        /// <summary>
        /// DisplayLines is cast to ITabulation by SetUseSpaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayLines(object c) => ((global::FastReport.Editor.SyntaxEdit)(c)).DisplayLines;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseSpaces(object c, bool e) => ((FastReport.Editor.TextSource.ITabulation)(c)).UseSpaces = e;
        /// <summary>
        /// Returns the stored byte array boxed. InitializeEditor treats a null or empty result as
        /// no code and falls back to a template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSharedCode()
        {
            return DbMapping.SystemConfig.SharedCode;
        }
        /// <summary>
        /// Same as GetSharedCode but for the web slot, which is chosen when WasmUpdate is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSharedCodeWeb()
        {
            return DbMapping.SystemConfig.SharedCodeWeb;
        }
        /// <summary>
        /// The cast accepts a byte[] or null; how bytes become text is up to ConvertTo.StringEx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertBytesToString(object c) => ConvertTo.StringEx(((byte[])(c)));
        /// <summary>
        /// Throws on null, so the caller must check first, as InitializeEditor does with its
        /// short-circuit test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)(c)).Length;
        /// <summary>
        /// Makes a new random GUID on each call. Its default string form is 32 hex digits in
        /// hyphenated groups, the same shape as the template placeholder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Guid CreateGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Replaces every ordinal match. If e does not occur, the text comes back unchanged, and an
        /// empty e throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g) => ((string)(c)).Replace((string)(e), (string)(g));

        /// <summary>
        /// Replaces the buffer's whole text rather than inserting at the caret.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSourceText(object c, object e) => (( FastReport.Editor.TextSource.TextSource)(c)).Text = ((string)(e));

        /// <summary>
        /// Control.Update repaints areas that are already invalid, synchronously; it does not
        /// invalidate anything itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object c) => ((Control)(c)).Update();
        /// <summary>
        /// Runs before AddParserAssembly, so the assembly from Config is registered on top of this
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterSyntaxAssemblies(object c) => ((NetSyntaxParser)(c)).RegisterAllAssemblies();
        /// <summary>
        /// AddParserAssembly casts this value to Assembly, so it must be an Assembly instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigValue()
        {
            return ElleTix.Sys.Config.sLApyTfYeOB();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddParserAssembly(object c, object e) => ((global::FastReport.Editor.NetSyntaxParser)(c)).RegisterAssembly(((System.Reflection.Assembly)(e)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) => ((global::System.Windows.Forms.Control)(c)).Controls;
        /// <summary>
        /// Adding the control also makes this control its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object e) => ((Control.ControlCollection)(c)).Add(((Control)(e)));
        /// <summary>
        /// Moves the control to index 0 of its parent's Controls, the front of the z-order, which
        /// docking processes last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseToFront(object c) => ((Control)(c)).BringToFront();
        /// <summary>
        /// For the editor this is its full text, which tsbUpdate_Click saves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c) => ((global::System.Windows.Forms.Control)(c)).Text;
        /// <summary>
        /// The encoding is up to ConvertTo.ByteArr; the slot setters cast the result to byte[].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertStringToBytes(object c) => ConvertTo.ByteArr(c);
        /// <summary>
        /// Replaces the whole web-slot array on the shared SystemConfig; an argument that is not
        /// byte[] throws before anything is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSharedCodeWeb(object c)
        {
            DbMapping.SystemConfig.SharedCodeWeb = (byte[])(c);
        }
        /// <summary>
        /// Same as SetSharedCodeWeb for the desktop slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSharedCode(object c)
        {
            DbMapping.SystemConfig.SharedCode = (byte[])(c);
        }
        /// <summary>
        /// Forwards only the mode flag, and is called right after Update stores the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyVisualStudioMode(bool c) => App.Editing.BuildToolPanel.ConfigureRuntime(c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyPluginState(bool c) => App.Editing.BuildToolPanel.GenerateSourceProject(c);
        /// <summary>
        /// Forwards all three arguments unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportMessage(object c, object e, bool g) => App.Editing.BuildToolPanel.SyncScriptsToDatabase(c, e, g);
        /// <summary>
        /// Throws InvalidCastException if c is not IDisposable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) => ((System.IDisposable)(c)).Dispose();
        /// <summary>
        /// Each of the two suspends is paired with a ResumeLayout and PerformLayout at the end of
        /// InitializeComponent; without that pairing, layout for that control would stay suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) => ((global::System.Windows.Forms.Control)(c)).SuspendLayout();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendEditorLayout(object c) => ((global::System.Windows.Forms.Control)(c)).SuspendLayout();
        /// <summary>
        /// Toolbar items that set no font of their own take this Segoe UI 9 point font from the
        /// strip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object e) => ((global::System.Windows.Forms.Control)(c)).Font = ((System.Drawing.Font)(e));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c) => ((global::System.Windows.Forms.ToolStrip)(c)).Items;
        /// <summary>
        /// AddRange keeps the array order, which is the left-to-right order on the strip: Update,
        /// the separator, Visual Studio, then Save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object e) => ((ToolStripItemCollection)(c)).AddRange(((global::System.Windows.Forms.ToolStripItem[])(e)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point e) => ((global::System.Windows.Forms.Control)(c)).Location = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e) => ((global::System.Windows.Forms.Control)(c)).Name = ((string)(e));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size e) => ((global::System.Windows.Forms.Control)(c)).Size = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int e) => ((global::System.Windows.Forms.Control)(c)).TabIndex = (e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e) => ((global::System.Windows.Forms.Control)(c)).Text = ((string)(e));
        /// <summary>
        /// A property, unlike the other resource accessors here, which are method calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUpdateIcon()
        {
            return global::ElleTix.Sys.Properties.Resources.save;
        }
        /// <summary>
        /// Pixels of exactly this magenta in a button image are drawn transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() => Color.Magenta;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageTransparentColor(object c, Color e) => ((global::System.Windows.Forms.ToolStripItem)(c)).ImageTransparentColor = (e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object e) => ((global::System.Windows.Forms.ToolStripItem)(c)).Name = ((string)(e));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, Size e) => ((global::System.Windows.Forms.ToolStripItem)(c)).Size = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object e) => ((global::System.Windows.Forms.ToolStripItem)(c)).Text = ((string)(e));
        /// <summary>
        /// Adds a handler rather than replacing one, so calling it twice for a button would run the
        /// handler twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object e) => ((global::System.Windows.Forms.ToolStripItem)(c)).Click += (EventHandler)(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVisualStudioIcon()
        {
            return global::ElleTix.Sys.Properties.Resources.VisualStudioImage();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSaveIconLarge()
        {
            return global::ElleTix.Sys.Properties.Resources.SaveVisualImage();
        }
        /// <summary>
        /// The design-time font cell is 6 by 13. With Font scaling, a runtime font measuring 7 by
        /// 15 scales the control by about 1.17 across and 1.15 down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF e) => ((global::System.Windows.Forms.ContainerControl)(c)).AutoScaleDimensions = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode e) => ((global::System.Windows.Forms.ContainerControl)(c)).AutoScaleMode = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object e) => ((global::System.Windows.Forms.Control)(c)).Name = ((string)(e));
        /// <summary>
        /// The width of 761 matches the toolbar's width set earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object c, Size e) => ((global::System.Windows.Forms.Control)(c)).Size = e;
        /// <summary>
        /// False resumes without an immediate layout, and the PerformLayout that follows then does
        /// a single pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e) => ((global::System.Windows.Forms.Control)(c)).ResumeLayout(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c) => ((global::System.Windows.Forms.Control)(c)).PerformLayout();
        /// <summary>
        /// Resumes this control last, after its toolbar child has been laid out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeEditorLayout(object c, bool e) => ((global::System.Windows.Forms.Control)(c)).ResumeLayout(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformEditorLayout(object c) => ((global::System.Windows.Forms.Control)(c)).PerformLayout();
    }
}
