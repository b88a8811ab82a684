// Stand-in for the report engine's code editor and syntax parser types (SyntaxEdit, TextSource, the
// option interfaces and the C# parser), written from the project's callers. The editor is a plain
// monospaced text box kept in step with its TextSource; the highlighting and completion options are
// kept but do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FastReport.Common;
using FastReport.Editor.CodeCompletion;
using FastReport.Editor.TextSource;
using FastReport.Syntax.Lexer;

namespace FastReport.Editor.TextSource
{
    [Flags] public enum NavigateOptions { None = 0, BeyondEol = 1, BeyondEof = 2, UpAtLineBegin = 4, DownAtLineEnd = 8 }
    [Flags] public enum IndentOptions { None = 0, AutoIndent = 1, SmartIndent = 2 }
    [Flags] public enum BracesOptions { None = 0, Highlight = 1, HighlightBounds = 2 }

    public interface ITabulation
    {
        bool UseSpaces { get; set; }
    }

    /// <summary>Text an editor shows and edits.</summary>
    public interface ITextSource
    {
        string Text { get; set; }
        IList<string> Lines { get; }
        event EventHandler TextChanged;
    }

    /// <summary>A piece of source text; its Lines are a live list over the text.</summary>
    public class TextSource : ITextSource
    {
        private string text = "";

        public TextSource()
        {
            Lines = new TextLines(() => Text, t => Text = t);
        }

        public string Text
        {
            get => text;
            set
            {
                value = value ?? "";
                if (value == text) return;
                text = value;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IList<string> Lines { get; }
        public event EventHandler TextChanged;
    }

    /// <summary>The lines of a text as a list: each change rewrites the text.</summary>
    internal class TextLines : IList<string>
    {
        private readonly Func<string> get;
        private readonly Action<string> set;

        public TextLines(Func<string> get, Action<string> set)
        {
            this.get = get;
            this.set = set;
        }

        private List<string> Read() => new List<string>(get().Replace("\r\n", "\n").Split('\n'));
        private void Write(List<string> lines) => set(string.Join(Environment.NewLine, lines));

        private void Change(Action<List<string>> action)
        {
            var lines = Read();
            action(lines);
            Write(lines);
        }

        public string this[int index] { get => Read()[index]; set => Change(l => l[index] = value); }
        public int Count => Read().Count;
        public bool IsReadOnly => false;
        public void Add(string item) => Change(l => l.Add(item));
        public void Insert(int index, string item) => Change(l => l.Insert(index, item));
        public void RemoveAt(int index) => Change(l => l.RemoveAt(index));
        public bool Remove(string item) { bool r = false; Change(l => r = l.Remove(item)); return r; }
        public void Clear() => set("");
        public bool Contains(string item) => Read().Contains(item);
        public int IndexOf(string item) => Read().IndexOf(item);
        public void CopyTo(string[] array, int arrayIndex) => Read().CopyTo(array, arrayIndex);
        public IEnumerator<string> GetEnumerator() => Read().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace FastReport.Editor.CodeCompletion
{
    public interface ICodeCompletionBox
    {
        bool Filtered { get; set; }
    }
}

namespace FastReport.Editor
{
    public enum SelectionType { None, Stream, Block }

    [Flags]
    public enum GutterOptions { None = 0, PaintLineNumbers = 1, PaintLineModificators = 2, PaintBookMarks = 4, PaintBookMarksOverLineNumbers = 8, PaintLinesBeyondEof = 16 }

    public interface IOutlining { bool AllowOutlining { get; set; } }
    public interface IEditBraceMatching { BracesOptions BracesOptions { get; set; } Color BackColor { get; set; } }
    public interface IGutter { GutterOptions Options { get; set; } }

    /// <summary>The caret and selection of an editor; points are (column, line), both from 0.</summary>
    public interface ISelection
    {
        int SelectionStart { get; set; }
        int SelectionLength { get; set; }
        SelectionType SelectionType { get; set; }
        string SelectedText { get; }
        void SetSelection(SelectionType selectionType, Point start, Point end);
        void SelectLineDown();
        void SelectLineBegin();
    }

    /// <summary>Timing constants of the editor.</summary>
    public static class EditConsts
    {
        public static int DefaultCompletionStartDelay = 300;
    }

    /// <summary>Option holders of the editor: the values are kept, the plain editor draws no extras.</summary>
    internal class EditOptions : IOutlining, IEditBraceMatching, IGutter, ITabulation, ICodeCompletionBox
    {
        public bool AllowOutlining { get; set; }
        public BracesOptions BracesOptions { get; set; }
        public Color BackColor { get; set; }
        public GutterOptions Options { get; set; }
        public bool UseSpaces { get; set; }
        public bool Filtered { get; set; }
    }

    /// <summary>Parser for .NET languages; assemblies and objects registered for completion are kept.</summary>
    public class NetSyntaxParser : Syntax.SyntaxParser
    {
        /// <summary>
        /// Registered assemblies and objects are only stored and nothing here reads them, whereas
        /// the FastReport parser offers their members in code completion.
        /// </summary>
        private readonly List<Assembly> assemblies = new List<Assembly>();
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !assemblies.Contains(assembly)) assemblies.Add(assembly);
        }

        public void RegisterAllAssemblies()
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies()) RegisterAssembly(a);
        }

        public void RegisterObject(string name, object value) => objects[name] = value;
        public bool UnregisterObject(string name) => objects.Remove(name);
    }

    /// <summary>The code editor: a monospaced multi-line text box showing its Source.</summary>
    public class SyntaxEdit : TextBox
    {
        private readonly EditOptions options = new EditOptions();
        private ITextSource source;
        private bool syncing;

        public SyntaxEdit()
        {
            Multiline = true;
            AcceptsTab = true;
            AcceptsReturn = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 10);
            Selection = new EditSelection(this);
            Lines = new TextLines(() => Text, t => Text = t);
            DefaultMenu = new ContextMenuStrip();
            DefaultMenu.Items.Add("Cut", null, (s, e) => Cut());
            DefaultMenu.Items.Add("Copy", null, (s, e) => Copy());
            DefaultMenu.Items.Add("Paste", null, (s, e) => Paste());
            ContextMenuStrip = DefaultMenu;
        }

        /// <summary>The text shown; edits go back to it.</summary>
        public ITextSource Source
        {
            get => source;
            set
            {
                if (source != null) source.TextChanged -= OnSourceChanged;
                source = value;
                if (source != null)
                {
                    source.TextChanged += OnSourceChanged;
                    OnSourceChanged(source, EventArgs.Empty);
                }
            }
        }

        public ILexer Lexer { get; set; }
        public IOutlining Outlining => options;
        public IEditBraceMatching Braces => options;
        public ITabulation DisplayLines => options;
        public IGutter Gutter => options;
        public ICodeCompletionBox CodeCompletionBox => options;
        public IndentOptions IndentOptions { get; set; }
        public NavigateOptions NavigateOptions { get; set; }
        public ISelection Selection { get; }
        public new IList<string> Lines { get; }
        public ContextMenuStrip DefaultMenu { get; }

        public new EditBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? EditBorderStyle.None : base.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle ? EditBorderStyle.Single : EditBorderStyle.Fixed3D;
            set => base.BorderStyle = value == EditBorderStyle.None ? System.Windows.Forms.BorderStyle.None : value == EditBorderStyle.Single ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            syncing = true;
            Text = source.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            syncing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && source != null)
            {
                syncing = true;
                source.Text = Text;
                syncing = false;
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Tab inserts spaces when the tabulation says so.
            if (e.KeyCode == Keys.Tab && options.UseSpaces && !e.Control)
            {
                SelectedText = "    ";
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        private class EditSelection : ISelection
        {
            private readonly SyntaxEdit edit;
            public EditSelection(SyntaxEdit edit) { this.edit = edit; }

            public int SelectionStart { get => edit.SelectionStart; set => edit.SelectionStart = Math.Max(0, Math.Min(value, edit.TextLength)); }
            public int SelectionLength { get => edit.SelectionLength; set => edit.SelectionLength = value; }
            /// <summary>
            /// Block is stored, but a TextBox can only select a run of text. A block selection here
            /// covers the whole stream between the two points, not the rectangle that the
            /// FastReport editor selects.
            /// </summary>
            public SelectionType SelectionType { get; set; } = SelectionType.Stream;
            public string SelectedText => edit.SelectedText;

            private int Offset(Point p)
            {
                int line = Math.Max(0, Math.Min(p.Y, edit.GetLineCount() - 1));
                int start = edit.GetFirstCharIndexFromLine(line);
                if (start < 0) return edit.TextLength;
                int next = line + 1 < edit.GetLineCount() ? edit.GetFirstCharIndexFromLine(line + 1) : edit.TextLength;
                return Math.Min(start + Math.Max(0, p.X), next);
            }

            public void SetSelection(SelectionType selectionType, Point start, Point end)
            {
                SelectionType = selectionType;
                int a = Offset(start), b = Offset(end);
                edit.Select(Math.Min(a, b), Math.Abs(b - a));
                edit.ScrollToCaret();
            }

            public void SelectLineDown()
            {
                int end = edit.SelectionStart + edit.SelectionLength;
                int line = edit.GetLineFromCharIndex(end);
                int next = line + 1 < edit.GetLineCount() ? edit.GetFirstCharIndexFromLine(line + 1) : edit.TextLength;
                edit.Select(edit.SelectionStart, next - edit.SelectionStart);
            }

            public void SelectLineBegin()
            {
                edit.Select(edit.GetFirstCharIndexOfCurrentLine(), 0);
            }
        }

        private int GetLineCount() => Math.Max(1, base.Lines.Length);
    }
}

namespace FastReport.Syntax
{
    [Flags]
    public enum SyntaxOptions { None = 0, Outline = 1, SmartIndent = 2, CodeCompletion = 4, QuickInfoTips = 8, SyntaxErrors = 16, CodeCompletionTabs = 32 }

    /// <summary>Base of the syntax parsers: options and the characters that open code completion.</summary>
    public class SyntaxParser : ILexer
    {
        public SyntaxOptions Options { get; set; }
        public char[] CodeCompletionChars { get; set; } = new char[0];
    }
}

namespace FastReport.Syntax.Lexer
{
    /// <summary>Something that splits an editor's text into tokens (a syntax parser).</summary>
    public interface ILexer { }
}

namespace FastReport.Syntax.Parsers
{
    /// <summary>The C# parser of the code editor.</summary>
    public class CsParser : Editor.NetSyntaxParser { }

    public static class SyntaxParserConsts
    {
        public const string ExtendedNetCodeCompletionChars = ".(<[,";
    }
}
