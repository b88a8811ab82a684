/*
 * Builds the content of the selected navigator page when the form loads. It can build parameter
 * controls from a grid's table, one of two docked script editors, or a reset layout. Each editor
 * gets a class name, falling back to a name resolved from the report title, and loads the script
 * stored in the current row or a built-in template. The name is placed into the script's
 * "[CLASSNAME]" slot. Grid handlers keep column headers and visibility in step with the band rows
 * they are tagged with, and two check boxes are held opposite to each other.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using App.Designer;
using ReportHelpers;

namespace App.BandTables
{
    internal partial class BandTableForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        private void HandleFormLoad(object sender, EventArgs e)
        {
            // The page is tested against each value in turn and only the first match is built; any
            // other page builds nothing.
            if (GetNavigatorSelectedPage(codeValue) == alternateMode)
                controlsByRow = ReportHelper.BuildParamControls("", paramPanel, GetGridDataSource(paramGrid) as DataTable, null, null, false, null);
            else if (GetNavigatorSelectedPage(codeValue) == alignValue)
                BuildDesignerView();
            else if (GetNavigatorSelectedPage(codeValue) == filterValue2)
                BuildReportTemplate();
            else if (GetNavigatorSelectedPage(codeValue) == finalMode)
                ResetLayout();

            // This runs after whichever branch was taken, so indexValue shows only while the
            // discountValue page is selected.
            SetControlVisible(indexValue, GetNavigatorSelectedPage(codeValue) == discountValue);
        }

        private void ResetLayout()
        {
        }

        private void BuildReportTemplate()
        {
            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            FastReport.Editor.NetSyntaxParser parser;
            // The new editor is kept in dataSourceValue; the parser handed back through the out
            // argument is not used further.
            dataSourceValue = ManagementControl.CreateSyntaxEditor(textSource, out parser);
            SetControlDock(dataSourceValue, DockStyle.Fill);
            AddChildControl(GetChildControls2(filterValue2), dataSourceValue);

            // A class name is filled in only when limitValue is empty, so a name the user already
            // typed is kept.
            if (GetStringLength(GetControlText(limitValue)) == 0)
                SetControlText(limitValue, ResolveDbObject(GetControlText(reportTitle)));

            // The stored script is read as bytes from the field mapped by 210 on currentRow; an
            // empty result falls back to the template below.
            string script = (string)ConvertBytesToString(ToArrayValue(GetFieldValue(GetMappedField(currentRow, (SREPORTInfo)210))));
            if (GetStringLength(script) == 0)
            {
                script = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;\r\nusing System.Collections.Generic;\r\nusing ElleTix.Web;\r\n\r\nnamespace No1Run\r\n{\r\n    public class [CLASSNAME] : IWebReport\r\n    {\r\n    }\r\n}\r\n";
            }

            // For example, with limitValue set to "SalesReport", the template line becomes "public
            // class SalesReport : IWebReport".
            SetTextSourceText(textSource, ReplaceText(script, "[CLASSNAME]", GetControlText(limitValue)));
        }

        private void BuildDesignerView()
        {
            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            FastReport.Editor.NetSyntaxParser parser;
            reportKey = ManagementControl.CreateSyntaxEditor(textSource, out parser);
            SetControlDock(reportKey, DockStyle.Fill);
            AddChildControl(GetChildControls2(alignValue), reportKey);

            if (GetStringLength(GetControlText(limitValue)) == 0)
                SetControlText(limitValue, ResolveDbObject(GetControlText(reportTitle)));

            // Same steps as the report template, but this script comes from the field mapped by
            // 208 and the template implements INo1Report.
            string script = (string)ConvertBytesToString(ToArrayValue(GetFieldValue(GetMappedField(currentRow, (SREPORTInfo)208))));
            if (GetStringLength(script) == 0)
            {
                script = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;\r\nusing System.Collections.Generic;\r\nusing FastReport;\r\n\r\nnamespace No1Run\r\n{\r\n    public class [CLASSNAME] : INo1Report\r\n    {        \r\n    }\r\n}\r\n";
            }

            SetTextSourceText(textSource, ReplaceText(script, "[CLASSNAME]", GetControlText(limitValue)));
            // Only this editor sets hasPendingChanges when its text changes; the editor on the
            // filterValue2 page does not.
            AddControlTextChanged(reportKey, new EventHandler(OnEditorChanged));
        }

        private void OnEditorChanged(object sender, EventArgs e)
        {
            hasPendingChanges = true;
        }

        private void HandleRowValidated(object sender, DataGridViewRowEventArgs e)
        {
            // Every validated row has its cell in the columnKey band reset to false.
            SetCellValue(GetCellAt(GetRowCells(GetRowEventRow(e)), GetBandIndex(columnKey)), false);
        }

        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row give a negative index and are ignored.
            if (GetCellEventRowIndex(e) < 0)
                return;

            DataRow row = (DataRow)GetDataRowViewRow(GetRowDataBoundItem(GetRowAt(GetGridRows(bindingSource2), GetCellEventRowIndex(e))) as DataRowView);

            foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(dataSource))
            {
                // The comparison is by reference, so only columns whose tag is this exact DataRow
                // object are updated.
                if (GetBandTag(column) != (object)row)
                    continue;

                SetColumnHeaderText(column, GetRowValue(row, "TIEUDE").ToString());
                // A column shows only when its new header is non-empty and the row's NHOM flag is
                // false; for example, a TIEUDE of "Total" with NHOM true stays hidden.
                SetBandVisible(column, GetStringLength(GetColumnHeaderText(column)) > 0 && !(bool)GetRowValue(row, "NHOM"));
            }
        }

        private void OnSecondaryToggled(object sender, EventArgs e)
        {
            // Together with OnPrimaryToggled, this keeps groupValue and filterValue in opposite
            // states.
            SetCheckBoxChecked(groupValue, !IsCheckBoxChecked(filterValue));
        }

        private void OnPrimaryToggled(object sender, EventArgs e)
        {
            SetCheckBoxChecked(filterValue, !IsCheckBoxChecked(groupValue));
        }

        internal void SetReportName(string name)
        {
            SetFieldValue(GetMappedField(currentRow, (SREPORTInfo)1606), name);
        }

        private void HandleDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // headerValue is released only on explicit disposal and only if it was created, before
            // the base form disposes.
            if (disposing && headerValue != null)
                DisposeResource(headerValue);
            base.Dispose(disposing);
        }
    }
}
