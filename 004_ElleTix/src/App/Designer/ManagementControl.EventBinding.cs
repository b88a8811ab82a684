/*
 * Generates and locates event handler stubs in a script code editor for components on a design
 * surface. CollectComponentNames rebuilds the list of sited component names and registers each
 * component with outputBuilder under its name, after unregistering the previous set.
 * BuildHandlerDeclaration derives a handler name from site or control names and builds a "public
 * <return> <name>(" prefix from the event delegate's Invoke method. It then either moves the caret
 * to a matching declaration or inserts a new stub into codeEditor. IsHandlerPresent rebuilds the
 * full signature and selects the body of a matching declaration, while GetTypeDisplayName renders
 * the reflection types used in both signatures.
 */
using FastReport.Editor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using ElleTix.Sys;

namespace App.Designer
{
    partial class ManagementControl : UserControl, IManagement
    {
        void CollectComponentNames()
        {
            // On the first call the list is still null, so there is nothing to unregister;
            // afterwards every old name is unregistered before the list is cleared, so stale names
            // do not stay in outputBuilder.
            if (componentNames != null)
            {
                foreach (string name in componentNames)
                    UnregisterParserObject(outputBuilder, name);
                ClearStringList(componentNames);
            }

            var res = (IDesignerHost)GetDesignerHost(designSurface);
            componentNames = new List<string>();
            IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator2(GetContainerComponents(GetDesignerContainer(res)));
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    // Items that are not IComponent are skipped, so they get neither a recorded
                    // name nor a registration.
                    if (GetEnumeratorCurrent(enumerator) is IComponent component)
                    {
                        componentNames.Add((string)GetSiteName(GetComponentSite2(component)));
                        RegisterParserObject(outputBuilder, GetSiteName(GetComponentSite2(component)), component);
                    }
                }
            }
            finally
            {
                // Runs even if enumeration throws, so a disposable enumerator is always released.
                if (enumerator is IDisposable disposable)
                    DisposeResource(disposable);
            }
        }

        internal string BuildHandlerDeclaration(IComponent c, EventDescriptor e)
        {
            // A sited component gives a name like "Button1_Click" (site "Button1", event "Click");
            // without a site the placeholder "P" is used unless the control branch below replaces
            // it.
            object className = GetComponentSite2(c) != null ? GetSiteName(GetComponentSite2(c)) : "P";
            string methodName = (string)ConcatThree(className, "_", GetMemberDisplayName(e));
            if (GetComponentSite2(c) == null && c is Control)
            {
                Control control = c as Control;
                // An unsited control is named by itself when its parent is missing or has an empty
                // name; otherwise the parent's site name (or Name) is prefixed, e.g. parent
                // "Panel1", control "Text1", event "Click" gives "Panel1_Text1_Click".
                if (GetControlParent(control) == null || GetControlName(GetControlParent(control)) == null || GetStringLength(GetControlName(GetControlParent(control))) <= 0)
                {
                    methodName = (string)ConcatThree(GetControlName(control), "_", GetMemberDisplayName(e));
                }
                else
                {
                    string[] nameParts = new string[5];
                    nameParts[0] = (string)(GetComponentSite(GetControlParent(control)) != null ? GetSiteName(GetComponentSite(GetControlParent(control))) : GetControlName(GetControlParent(control)));
                    nameParts[1] = "_";
                    nameParts[2] = (string)GetControlName(control);
                    nameParts[3] = "_";
                    nameParts[4] = (string)GetMemberDisplayName(e);
                    methodName = (string)ConcatStrings(nameParts);
                }
            }
            // The Invoke method of the event's handler delegate type supplies the return type and
            // parameters written into the declaration.
            MethodInfo mi = GetEventHandlerType(c.GetType().GetEvent((string)GetMemberDisplayName(e))).GetMethod("Invoke");
            RefreshSourceCode();
            string[] values = new string[5];
            values[0] = "\t\tpublic ";
            values[1] = GetTypeDisplayName(GetMethodReturnType(mi));
            values[2] = " ";
            values[3] = methodName;
            values[4] = "(";
            string delaraceArg = (string)ConcatStrings(values);
            // Only the text up to "(" is searched, so any declaration with this return type and
            // name counts as existing regardless of parameters; only a positive index is taken as
            // a match.
            int existingIndex = FindTextIndex(GetSourceText(codeLines), delaraceArg);
            if (existingIndex > 0)
            {
                SetSelectionStart(GetEditorSelection(codeEditor), existingIndex);
                return methodName;
            }
            ParameterInfo[] parameterInfoArray = (ParameterInfo[])GetMethodParameters(mi);
            // Appends "Type name" pairs separated by commas, e.g. "(object sender, EventArgs e)"
            // for an EventHandler.
            for (int index1 = 0; index1 < parameterInfoArray.Length; ++index1)
            {
                if (index1 > 0)
                    delaraceArg = (string)ConcatTwo(delaraceArg, ", ");
                delaraceArg = (string)ConcatFourStrings(delaraceArg, GetTypeDisplayName(GetParameterType(parameterInfoArray[index1])), " ", GetParameterName(parameterInfoArray[index1]));
            }
            delaraceArg = (string)ConcatTwo(delaraceArg, ")");
            // Scans lines from the bottom; the first line that trims to "}" only increments the
            // counter, and the stub goes just before the second such line. With fewer than two
            // such lines nothing is inserted, but the name is still returned.
            int closingCount = 0;
            int insertPoint = GetStringCollectionCount(GetSourceLines(codeLines)) - 1;
            while (insertPoint >= 0)
            {
                if (AreStringsEqual(TrimText(((IList<string>)GetSourceLines(codeLines))[insertPoint]), "}"))
                {
                    if (closingCount == 1)
                    {
                        ((IList<string>)GetEditorLines(codeEditor)).Insert(insertPoint, (string)GetNewLine());
                        ((IList<string>)GetEditorLines(codeEditor)).Insert(insertPoint + 1, delaraceArg);
                        ((IList<string>)GetEditorLines(codeEditor)).Insert(insertPoint + 2, "\t\t{");
                        ((IList<string>)GetEditorLines(codeEditor)).Insert(insertPoint + 3, "\t\t\t");
                        ((IList<string>)GetEditorLines(codeEditor)).Insert(insertPoint + 4, "\t\t}");
                        // Puts the caret on the empty body line (insertPoint + 3) so typing starts
                        // inside the new handler.
                        SetEditorSelection(GetEditorSelection(codeEditor), SelectionType.Stream, new Point(1, insertPoint + 3), new Point(1, insertPoint + 3));
                        SelectControl(codeEditor);
                        SetTabSelectedIndex(indentState, 1);
                        break;
                    }
                    closingCount++;
                }
                --insertPoint;
            }
            return methodName;
        }

        /// <summary>
        /// Unlike BuildHandlerDeclaration, matches the complete signature including parameters and
        /// ignores case; it inserts nothing.
        /// </summary>
        internal bool IsHandlerPresent(IComponent c, EventDescriptor e, string methodName)
        {
            MethodInfo mi = GetEventHandlerType(c.GetType().GetEvent((string)GetMemberDisplayName(e))).GetMethod("Invoke");
            string[] values = new string[5];
            values[0] = "\t\tpublic ";
            values[1] = GetTypeDisplayName(GetMethodReturnType(mi));
            values[2] = " ";
            values[3] = methodName;
            values[4] = "(";
            string delaraceArg = (string)ConcatStrings(values);
            ParameterInfo[] parameterInfoArray = (ParameterInfo[])GetMethodParameters(mi);
            for (int index1 = 0; index1 < parameterInfoArray.Length; ++index1)
            {
                if (index1 > 0)
                    delaraceArg = (string)ConcatTwo(delaraceArg, ", ");
                delaraceArg = (string)ConcatFourStrings(delaraceArg, GetTypeDisplayName(GetParameterType(parameterInfoArray[index1])), " ", GetParameterName(parameterInfoArray[index1]));
            }
            delaraceArg = (string)ConcatTwo(delaraceArg, ")");
            // The tab is switched whether or not the declaration is found.
            SetTabSelectedIndex(indentState, 1);
            int index2 = FindTextIndexWithComparison(GetSourceText(codeLines), delaraceArg, StringComparison.InvariantCultureIgnoreCase);
            if (index2 > 0)
            {
                SetSelectionStart(GetEditorSelection(codeEditor), index2);
                // Moving down two lines from the declaration start, through the "{" line, then to
                // line start leaves an empty selection at the first body line.
                SelectLineDownward(GetEditorSelection(codeEditor));
                SelectLineDownward(GetEditorSelection(codeEditor));
                SelectLineStart(GetEditorSelection(codeEditor));
                SetSelectionLength(GetEditorSelection(codeEditor), 0);
                SelectControl(codeEditor);
            }
            // Returns true only when the declaration was found.
            return index2 > 0;
        }

        /// <summary>
        /// Produces C#-style names without namespaces: "Void", "Object" and "String" become
        /// keywords, other simple names such as "Int32" or "EventArgs" are kept as they are.
        /// </summary>
        string GetTypeDisplayName(System.Type t)
        {
            string Name;
            if (t.IsGenericType)
            {
                Name = (string)GetMemberName(t);
                // Strips the arity suffix, e.g. "Dictionary`2" becomes "Dictionary", then
                // arguments are rendered recursively, giving "Dictionary<string, Int32>".
                if (FindTextIndex(Name, "`") > 0)
                    Name = (string)SubstringRange(Name, 0, FindTextIndex(Name, "`"));
                string Args = "";
                Type[] GenericArguments = t.GetGenericArguments();
                for (int i = 0; i < GenericArguments.Length; i++)
                {
                    if (GetStringLength(Args) > 0)
                        Args = (string)ConcatTwo(Args, ", ");
                    Args = (string)ConcatTwo(Args, GetTypeDisplayName(GenericArguments[i]));
                }
                return (string)ConcatFourStrings(Name, "<", Args, ">");
            }

            // By-ref types drop the trailing "&" and get "ref "; only Boolean is mapped to a
            // keyword here, so "Int32&" becomes "ref Int32".
            if (StringEndsWith(GetMemberName(t), "&"))
            {
                Name = (string)GetMemberName(t);
                Name = (string)SubstringRange(Name, 0, GetStringLength(Name) - 1);
                if (AreStringsEqual(Name, "Boolean"))
                    Name = "bool";
                return (string)ConcatTwo("ref ", Name);
            }

            if (AreStringsEqual(GetMemberName(t), "Void"))
                return "void";
            if (AreStringsEqual(GetMemberName(t), "Object"))
                return "object";
            if (AreStringsEqual(GetMemberName(t), "String"))
                return "string";
            return (string)GetMemberName(t);
        }

        /// <summary>
        /// Sender and event arguments are ignored; every designer change is handled the same way.
        /// </summary>
        private void HandleDesignerChanged(object sender, EventArgs e)
        {
            ApplyFlagOne(isDesignerActive);
        }
    }
}
