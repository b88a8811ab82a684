/*
 * Sets the form up on load by comparing the page currently selected for currentMode against
 * several page fields and running the matching step. The steps are fetching rows into rowControls,
 * building a code editor for the CODE field, building one for the WEBCODE field, or an empty
 * layout step. Both editor builders dock a syntax editor into their page and default the
 * class-name box from the report name. They then load the stored code, or a template when it is
 * empty, with "[CLASSNAME]" replaced by that name. The remaining handlers sync grid column headers
 * with settings rows, keep two checkboxes opposite and write the title into currentRow.
 */
namespace App.Reporting
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using FastReport.Editor;
    using DbMapping;
    using ElleTix.Sys;
    using App.Editing;
    using ReportServices;

    internal partial class ReportEditForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        private void LoadForm(object sender, EventArgs e)
        {
            // GetSelectedPage is called again for each comparison and only the first match runs;
            // if no page matches, nothing is built.
            if (GetSelectedPage(currentMode) == exportPath)
                rowControls = ReportDataFetcher.wZKpajGW5qJ("", dataSource, GetGridDataSource(dataSource2) as DataTable, null, null, false, null);
            else if (GetSelectedPage(currentMode) == modeCopy)
                CreateEditorPanel();
            else if (GetSelectedPage(currentMode) == modeAdd)
                InitializeReportCode();
            else if (GetSelectedPage(currentMode) == borderValue)
                PrepareLayout();
            // This runs after whichever branch ran, so marginTopValue is shown only while the
            // selected page equals wenllo2juM.
            SetControlVisible(marginTopValue, GetSelectedPage(currentMode) == wenllo2juM);
        }

        private void PrepareLayout() { }

        private void InitializeReportCode()
        {
            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            NetSyntaxParser parser;
            idValue = BuildToolPanel.CreateSyntaxEditor(textSource, out parser);
            SetControlDock(idValue, DockStyle.Fill);
            AddControl(GetControlControls2(modeAdd), idValue);
            // An empty class-name box is filled from the report name first, so the placeholder
            // below always gets some text.
            if (GetTextLength(GetControlText(alignValue)) == 0)
                SetControlText(alignValue, ResolveDbValue(GetControlText(reportNameValue)));
            // The WEBCODE field is turned from bytes into a string; empty content falls back to
            // the web template.
            string content = (string)ToStringFromBytes(ToArray2(GetMapValue(GetFieldValue(currentRow, SREPORTInfo.WEBCODE))));
            if (GetTextLength(content) == 0)
                content = @"using System;
using System.Drawing;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Collections.Generic;
using ElleTix.Web;

namespace No1Run
{
    public class [CLASSNAME] : IWebReport
    {
    }
}
";
            // The placeholder is replaced in stored code as well as in the template.
            SetEditorText(textSource, ReplaceText(content, "[CLASSNAME]", GetControlText(alignValue)));
        }

        private void CreateEditorPanel()
        {
            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            NetSyntaxParser parser;
            editorControl = BuildToolPanel.CreateSyntaxEditor(textSource, out parser);
            SetControlDock(editorControl, DockStyle.Fill);
            AddControl(GetControlControls2(modeCopy), editorControl);
            if (GetTextLength(GetControlText(alignValue)) == 0)
                SetControlText(alignValue, ResolveDbValue(GetControlText(reportNameValue)));
            // The CODE field is read the same way, with a different template for empty content.
            string content = (string)ToStringFromBytes(ToArray2(GetMapValue(GetFieldValue(currentRow, SREPORTInfo.CODE))));
            if (GetTextLength(content) == 0)
                content = @"using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Collections.Generic;
using FastReport;

namespace No1Run
{
    public class [CLASSNAME] : INo1Report
    {        
    }
}
";
            SetEditorText(textSource, ReplaceText(content, "[CLASSNAME]", GetControlText(alignValue)));
            // The handler is attached only after the initial text is set, and only this editor
            // tracks edits through isModified.
            AddTextChanged(editorControl, new EventHandler(MarkModified));
        }

        private void MarkModified(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void ResetRowCheck(object sender, DataGridViewRowEventArgs e)
        {
            // Each newly added row starts with its checkColumn cell set to false.
            SetCellValue(GetCellAt(GetRowCells(GetRowEventRow(e)), GetBandIndex(checkColumn)), false);
        }

        private void ApplyColumnSettings(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index, as on a header click, is ignored.
            if (GetCellRowIndex(e) < 0)
                return;
            DataRow rowView = (DataRow)GetDataRowViewRow(GetBoundItem(GetRowAt(GetGridRows(dataSetTarget), GetCellRowIndex(e))) as DataRowView);
            IEnumerator columns = (IEnumerator)GetItemEnumerator(GetGridColumns(columnSource));
            try
            {
                while (MoveNextItem(columns))
                {
                    DataGridViewColumn col = (DataGridViewColumn)GetCurrent(columns);
                    // This is a reference comparison, so only columns tagged with this exact
                    // DataRow are updated.
                    if (GetBandTag(col) != (object)rowView)
                        continue;
                    SetColumnHeaderText(col, GetRowValue(rowView, "TIEUDE").ToString());
                    // A column stays visible only if it has header text and NHOM is false; for
                    // example, a blank TIEUDE hides it even when NHOM is false.
                    SetBandVisible(col, GetTextLength(GetColumnHeaderText(col)) > 0 && !(bool)GetRowValue(rowView, "NHOM"));
                }
            }
            finally
            {
                // The enumerator is disposed in finally, even if updating a column throws.
                IDisposable disposable = columns as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        private void OnLeftToggleChanged(object sender, EventArgs e)
        {
            // Each toggle handler sets the other box to its own opposite, so the two boxes stay
            // inverse to each other.
            SetCheckBoxChecked(fallbackValue, !IsChecked(leftToggle));
        }

        private void OnRightToggleChanged(object sender, EventArgs e)
        {
            SetCheckBoxChecked(leftToggle, !IsChecked(fallbackValue));
        }

        internal void SetTitle(string s)
        {
            // The title is written straight into the TIEUDE field of currentRow.
            SetMapValue(GetFieldValue(currentRow, SREPORTInfo.TIEUDE), s);
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e) { }

        protected override void Dispose(bool disposing)
        {
            // groupValue is released only on an explicit dispose, before the base class disposes.
            if (disposing && groupValue != null)
                DisposeObject(groupValue);
            base.Dispose(disposing);
        }
    }
}
