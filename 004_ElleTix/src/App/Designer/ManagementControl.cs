/*
 * Handles the designer's keyboard shortcuts, keeps the property grid in step when components are
 * added or removed, and saves the design and its code text. The design surface, the active
 * container, documentPath and designKind are fields read by several handlers. Save first applies
 * the design-surface value with the code editor's text, then writes the two code boxes into either
 * a table-description row or a form row chosen by designKind, and finally raises the
 * designer-changed handler. The dynamic-form preview uses the same apply step, then rebuilds local
 * state after its dialog closes. CreateSyntaxEditor is static and builds a C# editor whose parser
 * knows most loaded assemblies.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using FastReport.Common;
using FastReport.Editor;
using FastReport.Editor.TextSource;
using FastReport.Syntax;
using FastReport.Syntax.Parsers;
using DbMapping;
using DesignModes;
using ElleTix.Sys;

namespace App.Designer
{
    internal partial class ManagementControl : UserControl, IManagement
    {
        /// <summary>
        /// Maps one key press to a design action and returns after the first match. Delete, Escape
        /// and Down need no modifier; the letter keys act only with Control held. The shift
        /// argument is never read, so Ctrl+Shift+C behaves like Ctrl+C.
        /// </summary>
        private void HandleKeyShortcut(object sender, KeyEventArgs e, bool shift, bool control)
        {
            Keys key = GetKeyCode(e);
            if (key == Keys.Delete)
            {
                DoUndoAction(designSurface, "DELETE");
                return;
            }
            if (key == Keys.Z && control)
            {
                // Ctrl+Z and Ctrl+Y both fetch the surface's undo engine but pass it to different
                // calls: ExecuteRefresh here, ExecuteReload below.
                ExecuteRefresh(GetUndoEngine(designSurface));
                return;
            }
            if (key == Keys.Y && control)
            {
                ExecuteReload(GetUndoEngine(designSurface));
                return;
            }
            if (key == Keys.A && control)
            {
                DoUndoAction(designSurface, "SELECTALL");
                return;
            }
            if (key == Keys.C && control)
            {
                DoUndoAction(designSurface, "COPY");
                return;
            }
            if (key == Keys.V && control)
            {
                DoUndoAction(designSurface, "PASTE");
                return;
            }
            if (key == Keys.X && control)
            {
                DoUndoAction(designSurface, "CUT");
                return;
            }
            if (key == Keys.S && control)
            {
                PerformToolStripClick(pendingAction);
                return;
            }
            if (key == Keys.T && control)
            {
                PerformToolStripClick(designerHandle);
                return;
            }
            // If the designerHandle button is checked, Escape just clicks it. Otherwise it moves
            // the selection to the parent of the current property-grid object, but only when that
            // object is a Control and its parent has a site, so a parent that is not part of the
            // design is never selected.
            if (key == Keys.Escape)
            {
                if (IsToolStripButtonChecked(designerHandle))
                {
                    PerformToolStripClick(designerHandle);
                    return;
                }
                Control current = GetWrappedDefault(GetPropertyGridHost(activeContainer)) as Control;
                if (current == null)
                    return;
                if (GetComponentSite(GetControlParent(current)) == null)
                    return;
                ISelectionService selection = GetDesignService(designSurface, typeof(ISelectionService)) as ISelectionService;
                SetSelectedComponents2(selection, new object[] { GetControlParent(current) });
                return;
            }
            // Down nudges every selected Control one pixel lower. For example, a control with Top
            // 40 ends at Top 41. Selected components that are not Controls are left alone.
            if (key != Keys.Down)
                return;

            object[] selected = (object[])GetWrappedValue(GetPropertyGridHost(activeContainer));
            for (int index = 0; index < selected.Length; index++)
            {
                Component component = (Component)selected[index];
                Control selectedControl = component as Control;
                if (selectedControl != null)
                {
                    SetControlTop(selectedControl, GetControlTop(selectedControl) + 1);
                }
            }
        }

        /// <summary>
        /// Adding or removing a component rebinds the property grid to the surface, so the grid
        /// never keeps showing a removed component.
        /// </summary>
        private void OnComponentRemoved(object sender, ComponentEventArgs e)
        {
            AssignPropertyGridItem(activeContainer, designSurface);
        }

        private void OnComponentAdded(object sender, ComponentEventArgs e)
        {
            AssignPropertyGridItem(activeContainer, designSurface);
        }

        private void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
        }

        /// <summary>
        /// While isInitialized is true, the layout is not applied and an informational message is
        /// shown instead. The code rows are still written and the changed handler still runs in
        /// both cases. The cursor shows wait for the whole save.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            SetControlCursor(this, GetWaitCursor());
            if (!isInitialized)
            {
                // With no code editor, null is passed in place of its text.
                ApplyStringSetting(GetWrappedActionValue(designSurface), codeEditor == null ? null : GetControlText(codeEditor));
            }
            else
            {
                ShowInfoMessage("Thiết kế giao diện sẽ không được lưu lại ở độ phân giải này");
            }
            RefreshPropertyBindings();
            HandleDesignerChanged(null, null);
            SetControlCursor(this, GetDefaultCursor());
        }

        /// <summary>
        /// Does nothing when neither code box exists. When only one exists, just that one code
        /// field is set on the row before it is updated.
        /// </summary>
        private void RefreshPropertyBindings()
        {
            if (rowSource == null && secondaryRowSource == null)
                return;

            if (designKind == ControlKind.Table)
            {
                // Both row kinds are keyed by documentPath. The first code box becomes the server
                // code and the second the client code, each stored as bytes.
                STABLEDESCRow tableRow = new STABLEDESCRow((string)documentPath);
                if (rowSource != null)
                {
                    SetStableDescServerCode(tableRow, ToByteArray(GetControlText(rowSource)));
                }
                if (secondaryRowSource != null)
                {
                    SetStableDescClientCode(tableRow, ToByteArray(GetControlText(secondaryRowSource)));
                }
                UpdateStableDescRow(tableRow);
            }
            else
            {
                SFORMRow formRow = new SFORMRow((string)documentPath);
                if (rowSource != null)
                {
                    SetFormServerCode(formRow, ToByteArray(GetControlText(rowSource)));
                }
                if (secondaryRowSource != null)
                {
                    SetFormClientCode(formRow, ToByteArray(GetControlText(secondaryRowSource)));
                }
                UpdateFormRow(formRow);
            }
        }

        /// <summary>
        /// Unlike save, this applies the design-surface value without checking isInitialized, so
        /// the preview reflects the current layout.
        /// </summary>
        private void ShowDynamicForm(object sender, EventArgs e)
        {
            STABLEDESCRow tableRow;
            SetControlCursor(this, GetWaitCursor());
            ApplyStringSetting(GetWrappedActionValue(designSurface), codeEditor == null ? null : GetControlText(codeEditor));
            SetControlCursor(this, GetDefaultCursor());
            // A table document opens with form kind -1 and its own description row. A form
            // document opens the table description its form row names, with the form's own kind.
            int formKind = -1;
            if (designKind == ControlKind.Table)
            {
                tableRow = new STABLEDESCRow((string)documentPath);
            }
            else
            {
                SFORMRow formRow = new SFORMRow((string)documentPath);
                tableRow = new STABLEDESCRow((string)GetFormStableDescId(formRow));
                formKind = GetFormKind(formRow);
            }
            DynamicAeForm form = new DynamicAeForm(tableRow, "", formKind);
            SetManagement2(form, this);
            ShowFormDialog(form);
            // After the modal dialog closes, local state is reset and the configuration is
            // reloaded, so changes made in the preview show up in the designer.
            ResetLocalState();
            LoadConfiguration();
        }

        /// <summary>
        /// Each of the three known tabs loads its content only when selected. Any other tab
        /// triggers no load.
        /// </summary>
        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedTab = GetSelectedTab(indentState);
            if (selectedTab == codePage)
            {
                LoadCodePage();
            }
            else if (selectedTab == secondaryTag)
            {
                LoadSecondaryPage();
            }
            else if (selectedTab == errorMessage)
            {
                LoadErrorPage();
            }
        }

        /// <summary>
        /// Returns the editor and hands back its C# parser through the out argument so the caller
        /// can keep using it. The parser is attached to the editor as its lexer.
        /// </summary>
        internal static SyntaxEdit CreateSyntaxEditor(object source, out NetSyntaxParser parser)
        {
            SyntaxEdit editor = new SyntaxEdit();
            // This is a static setting, so a zero completion delay applies to every editor, not
            // only this one.
            EditConsts.DefaultCompletionStartDelay = 0;
            SetGutterOptions(GetEditorGutter(editor), (GutterOptions)17);
            SetEditorSource(editor, source);
            SetSelectionType(GetEditorSelection(editor), SelectionType.Stream);
            parser = new CsParser();
            SetSyntaxOptions(parser, (SyntaxOptions)47);
            SetCodeCompletionChars(parser, ToCharArray3(SyntaxParserConsts.ExtendedNetCodeCompletionChars));
            SetEditorLexer(editor, parser);
            SetControlDock(editor, DockStyle.Fill);
            SetEditorBorderStyle(editor, EditBorderStyle.None);
            SetEditorBooleanOption(editor, true);
            SetEditorIndentOptions(editor, (IndentOptions)3);
            SetEditorBracesOptions(GetEditorBraces(editor), (BracesOptions)3);
            SetEditorBackColor(GetEditorBraces(editor), LightGrayColor());
            SetAllowOutlining(GetOutlining(editor), true);
            SetUseSpaces(GetDisplayLines(editor), true);
            SetCompletionFiltered(GetCodeCompletionBox(editor), true);

            // Assemblies whose short name appears in this pipe-separated list are not registered
            // with the parser. The check matches the name against whole entries only, so a name
            // that merely occurs inside an entry is still registered.
            string excludedAssemblies = "ys1odrcj|System.Deployment|vshost32|Microsoft.VisualStudio.HostingProcess.Utilities.Sync|Microsoft.VisualStudio.HostingProcess.Utilities|mscorlib|System.Management|Ionic.Zip.Reduced|DbMapping|System.Transactions|System.Configuration|System.Web|System.EnterpriseServices|WelraTix.Core|System.Design|Accessibility|FastColoredTextBox|ElleTix.Designer|ComponentFactory.Krypton.Design|System.Drawing.Design|FastReport.Editor|";
            Assembly[] assemblies = (Assembly[])GetLoadedAssemblies(GetCurrentAppDomain());
            for (int index = 0; index < assemblies.Length; index++)
            {
                Assembly assembly = assemblies[index];
                string name = (string)GetAssemblyShortName(GetAssemblyName(assembly));
                // Prefixing the list with "|", together with its trailing "|", puts a pipe on both
                // sides of every entry, so the first and last names can be matched whole as well.
                if (!ContainsText("|" + excludedAssemblies, "|" + name + "|"))
                {
                    RegisterParserAssembly(parser, assembly);
                }
            }
            // The assembly from LoadConfig is registered after the loop without any exclusion
            // check.
            RegisterParserAssembly(parser, LoadConfig());
            return editor;
        }

        /// <summary>
        /// Returns the tab control to its first page.
        /// </summary>
        private void ResetSelection(object sender, EventArgs e)
        {
            SetTabSelectedIndex(indentState, 0);
        }
    }
}
