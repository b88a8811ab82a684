/*
 * Builds and drives a C# script editor for a form designer. CreateSyntaxEditor sets up a syntax
 * editor with a C# parser and registers the loaded assemblies for code completion.
 * LoadComponentNames exposes each designer component to the parser under its site name.
 * GenerateEventHandler and TryInsertEventHandler build a handler signature from the event's
 * delegate type, look it up in the source text held by dataSource, and either move the caret of
 * the clipboardData editor to it or insert a stub. Both switch the currentState tab to index 1,
 * while OnEditorLoad selects index 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace App.Editing
{
    internal partial class BuildToolPanel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FastReport.Editor.SyntaxEdit CreateSyntaxEditor(object c, out FastReport.Editor.NetSyntaxParser NetSyntaxParser)
		{
			FastReport.Editor.SyntaxEdit newSyntaxEditor = new FastReport.Editor.SyntaxEdit ();
			// This is set on the editor type rather than on newSyntaxEditor, so the zero
			// completion delay applies beyond this one editor.
			FastReport.Editor.EditConsts.DefaultCompletionStartDelay = 0;
			SetGutterOptions(GetEditorGutter(newSyntaxEditor), FastReport.Editor.GutterOptions.PaintLineNumbers | FastReport.Editor.GutterOptions.PaintLinesBeyondEof);
			SetEditorSource(newSyntaxEditor, c);
			SetSelectionType(GetEditorSelection(newSyntaxEditor), FastReport.Editor.SelectionType.Stream);
			NetSyntaxParser = new FastReport.Syntax.Parsers.CsParser ();
			SetSyntaxOptions(NetSyntaxParser, FastReport.Syntax.SyntaxOptions.Outline | FastReport.Syntax.SyntaxOptions.SmartIndent | FastReport.Syntax.SyntaxOptions.CodeCompletion | FastReport.Syntax.SyntaxOptions.QuickInfoTips | FastReport.Syntax.SyntaxOptions.SyntaxErrors);
			SetCodeCompletionChars(NetSyntaxParser, GetCharArray(FastReport.Syntax.Parsers.SyntaxParserConsts.ExtendedNetCodeCompletionChars));
			SetLexer(newSyntaxEditor, NetSyntaxParser);
			newSyntaxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			SetEditorBorderStyle(newSyntaxEditor, FastReport.Common.EditBorderStyle.None);
			newSyntaxEditor.AllowDrop = true;
			SetIndentOptions(newSyntaxEditor, FastReport.Editor.TextSource.IndentOptions.AutoIndent | FastReport.Editor.TextSource.IndentOptions.SmartIndent);
			SetBracesOptions(GetEditorBraces(newSyntaxEditor), FastReport.Editor.TextSource.BracesOptions.Highlight | FastReport.Editor.TextSource.BracesOptions.HighlightBounds);
			SetBraceBackColor(GetEditorBraces(newSyntaxEditor), GetLightGrayColor());
			SetOutliningAllowed(GetEditorOutlining(newSyntaxEditor), true);
			SetTabulationUseSpaces(GetEditorDisplayLines(newSyntaxEditor), true);
			SetCodeCompletionFiltered(GetCodeCompletionBox(newSyntaxEditor), true);

			// Names are pipe-separated and the list ends with a pipe, so each entry is closed on
			// both sides once a leading pipe is added below.
			string excludedAssemblies = "ys1odrcj|System.Deployment|vshost32|Microsoft.VisualStudio.HostingProcess.Utilities.Sync|Microsoft.VisualStudio.HostingProcess.Utilities|mscorlib|System.Management|Ionic.Zip.Reduced|DbMapping|System.Transactions|System.Configuration|System.Web|System.EnterpriseServices|WelraTix.Core|System.Design|Accessibility|FastColoredTextBox|ElleTix.Designer|ComponentFactory.Krypton.Design|System.Drawing.Design|FastReport.Editor|";
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
			{
				// Both sides are wrapped in pipes so only whole names match, e.g. "System" builds
				// "|System|", which matches no entry even though "System.Design" is listed.
				if (!ContainsText("|" + excludedAssemblies, "|" + GetSimpleAssemblyName(GetAssemblyName(assembly)) + "|"))
					RegisterSyntaxAssembly(NetSyntaxParser, assembly);
			}
			// The assembly from LoadConfig is registered without passing through the exclusion
			// check.
			RegisterSyntaxAssembly(NetSyntaxParser, LoadConfig());
			return newSyntaxEditor;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEditorLoad(object sender, System.EventArgs e)
		{
			SetTabSelectedIndex(this.currentState, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadComponentNames()
		{
            // Names registered on the previous call are removed from componentMap first, so
            // components deleted from the designer drop out of completion before the list is
            // rebuilt.
            if (Rsc0CKIEAT != null)
            {
                foreach (string s in Rsc0CKIEAT)
                    UnregisterSyntaxObject(this.componentMap, s);
                ClearStringList(Rsc0CKIEAT);
            }

			System.ComponentModel.Design.IDesignerHost iDesignerHost = (System.ComponentModel.Design.IDesignerHost)GetDesignerHost(this.designer);
            Rsc0CKIEAT = new List<string>();

			foreach (object c in iDesignerHost.Container.Components)
				if (c is System.ComponentModel.IComponent)
				{
                    Rsc0CKIEAT.Add((String)((System.ComponentModel.IComponent)c).Site.Name);
					RegisterSyntaxObject(this.componentMap, ((System.ComponentModel.IComponent)c).Site.Name, c);
				}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GenerateEventHandler(System.ComponentModel.IComponent c, System.ComponentModel.EventDescriptor e)
		{
            // Name rules, e.g. event "Click": site "button1" gives "button1_Click"; with no site,
            // a control "ok" under parent "panel1" gives "panel1_ok_Click"; with no site and not a
            // control, "P_Click".
            String name = "";
            if (c.Site != null)
                name = (String)c.Site.Name;
            else
                name = "P";

			string result = (string)name + "_" + (string)e.Name;

            System.Windows.Forms.Control control = c as System.Windows.Forms.Control;
            if (c.Site == null && control != null)
            {
                if (control.Parent == null || control.Parent.Name == null || control.Parent.Name.Length <= 0)
                    result = control.Name + "_" + (string)e.Name;
                else
                    result = (control.Parent.Site != null ? control.Parent.Site.Name : control.Parent.Name) + "_" + control.Name + "_" + (string)e.Name;
            }

			// The delegate's Invoke method supplies the return and parameter types of the handler
			// signature.
			System.Reflection.MethodInfo m = c.GetType().GetEvent((string)e.Name).EventHandlerType.GetMethod ("Invoke");
			RefreshScriptSource();

			string[] sectors = new string[5];
			
			sectors[0] = "\t\tpublic ";
			sectors[1] = BuildTypeName(m.ReturnType);
			sectors[2] = " ";
			sectors[3] = result;
			sectors[4] = "(";

			// The lookup prefix ends at "(", so a method with this name is found whatever its
			// parameter list.
			string code = (string)string.Concat (sectors);

			int position = IndexOfText(GetSourceText(this.dataSource), code);
			// On a match the caret moves to the existing method and nothing is inserted.
			if (position > 0)
			{
				SetSelectionStart(GetEditorSelection(this.clipboardData), position);
				return result;
			}

			System.Reflection.ParameterInfo[] ps = m.GetParameters ();
        
			for (int i = 0; i < ps.Length; i++)
			{        
				System.Reflection.ParameterInfo pi = ps [i];
        
				string paramType = BuildTypeName(pi.ParameterType);
        
				// Each parameter is written as type and name, and a comma follows every parameter
				// except the last.
				string s = paramType + " " + pi.Name;
        
				if (i < ps.Length - 1)
				{
					s += ", ";
				}
        
				code += s;
			}
			
			code = string.Concat (code, ")");

            IList<string> sourceLines = (IList<string>)GetSourceLines(this.dataSource);
            int closingBraces = 0;

			// The scan runs upward from the end: the first "}" line is only counted, and the stub
			// goes before the second one found.
			for (int index = sourceLines.Count - 1; index >= 0; index--)
			{
				if (((string)sourceLines[index]).Trim() != "}")
					continue;

				if (closingBraces != 1)
				{
					closingBraces++;
					continue;
				}

                IList<string> editorLines = (IList<string>)GetEditorLines(this.clipboardData);
                // The five lines are a blank line, the signature, an opening brace, an indented
                // empty body line and a closing brace.
                editorLines.Insert(index, (string)GetNewLine());
                editorLines.Insert(index + 1, code);
                editorLines.Insert(index + 2, "\t\t{");
                editorLines.Insert(index + 3, "\t\t\t");
				editorLines.Insert(index + 4, "\t\t}");
                // The caret is set to line index + 3, the empty body line of the new stub.
                ApplySelection(GetEditorSelection(this.clipboardData), FastReport.Editor.SelectionType.Stream, new System.Drawing.Point(1, index + 3), new System.Drawing.Point(1, index + 3));
                ActivateControl(this.clipboardData);
                SetTabSelectedIndex(this.currentState, 1);
				break;
			}

			// If fewer than two "}" lines exist, nothing is inserted and the name is still
			// returned.
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryInsertEventHandler(System.ComponentModel.IComponent c, System.ComponentModel.EventDescriptor e, string handlerName)
		{
			System.Reflection.MethodInfo m = c.GetType().GetEvent((string)e.Name).EventHandlerType.GetMethod ("Invoke");

			string[] sectors = new string[5];
			
			sectors[0] = "\t\tpublic ";
			sectors[1] = BuildTypeName(m.ReturnType);
			sectors[2] = " ";
			sectors[3] = handlerName;
			sectors[4] = "(";

			string result = (string)string.Concat (sectors);

			System.Reflection.ParameterInfo[] ps = m.GetParameters ();
        
			for (int i = 0; i < ps.Length; i++)
			{        
				System.Reflection.ParameterInfo pi = ps [i];

				string paramType = BuildTypeName(pi.ParameterType);
				string s = paramType + " " + pi.Name;
 
				if (i < ps.Length - 1)
				{
					s += ", ";
				}
				result += s;
			}

			result = string.Concat (result, ")");

			SetTabSelectedIndex(this.currentState, 1);

			// Unlike GenerateEventHandler, this matches the full signature including parameters
			// and ignores case.
			int index = IndexOfTextWithComparison(GetSourceText(this.dataSource), result, StringComparison.InvariantCultureIgnoreCase);
			if (index > 0)
			{
                SetSelectionStart(GetEditorSelection(this.clipboardData), index);
                // Two moves down from the signature start pass the opening brace to the body line,
                // and the zero length leaves a caret rather than a selection.
                MoveSelectionLineDown(GetEditorSelection(this.clipboardData));
                MoveSelectionLineDown(GetEditorSelection(this.clipboardData));
                MoveSelectionLineStart(GetEditorSelection(this.clipboardData));
                SetSelectionLength(GetEditorSelection(this.clipboardData), 0);
                ActivateControl(this.clipboardData);
			}
			
			// True is returned whether or not the signature was found.
			return true;
		}
	}
}
