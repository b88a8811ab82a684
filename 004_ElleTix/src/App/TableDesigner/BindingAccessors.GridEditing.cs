/*
 * Sets up the table designer grid's editing behaviour: for each text cell being edited it picks
 * casing and autocomplete suggestions by column, then adds a row and starts editing it, swallows
 * mouse-wheel events, and enables a tool strip item only while rows are selected. ValidateColumns
 * walks every grid row through its bound DataRow and stops at the first row that breaks a rule. It
 * selects that row, scrolls it into view and reports false, so the caller can block the next step
 * until every column definition is complete and has a unique name.
 */
namespace App.TableDesigner
{
    using ElleTix.Sys;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class BindingAccessors : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditingControlShowing(object c, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only TextBox editors are configured; any other editing control leaves the method
            // without changes.
            TextBox textBox = GetEditingControlFromArgs(e) as TextBox;
            if (textBox == null)
            {
                return;
            }
            SetTextBoxAutoCompleteMode(textBox, AutoCompleteMode.SuggestAppend);
            SetTextBoxAutoCompleteSource(textBox, AutoCompleteSource.CustomSource);
            // The ZoomLevel column keeps the user's casing and gets AccessibilityHelper as its
            // suggestion list, and the early return skips every check below, so none of them can
            // override that setup.
            if (GetCellColumnIndex(GetGridCurrentCell(this.BackingBuffer)) == GetBandIndex(this.ZoomLevel))
            {
                SetTextBoxCharacterCasing(textBox, CharacterCasing.Normal);
                SetTextBoxCustomSource(textBox, this.AccessibilityHelper);
                return;
            }
            // The ResizeGrip column keeps normal casing, and every other column is forced to upper
            // case, including the type and ViewportOffset columns below.
            if (GetCellColumnIndex(GetGridCurrentCell(this.BackingBuffer)) == GetBandIndex(this.ResizeGrip))
            {
                SetTextBoxCharacterCasing(textBox, CharacterCasing.Normal);
            }
            else
            {
                SetTextBoxCharacterCasing(textBox, CharacterCasing.Upper);
            }
            // The type column's suggestions depend on the configured database: with SQL Server the
            // list offers NVARCHAR(255) and DATETIME, and otherwise VARCHAR(255) and TIMESTAMP;
            // both variants share the other eleven entries.
            if (GetCellColumnIndex(GetGridCurrentCell(this.BackingBuffer)) == GetBandIndex(this.TextMeasurer))
            {
                AutoCompleteStringCollection types = new AutoCompleteStringCollection();
                AddAutoCompleteEntry(types, "BIGINT");
                AddAutoCompleteEntry(types, "CHAR");
                AddAutoCompleteEntry(types, "CHAR(1)");
                AddAutoCompleteEntry(types, "FLOAT");
                AddAutoCompleteEntry(types, "BLOB");
                AddAutoCompleteEntry(types, "INTEGER");
                AddAutoCompleteEntry(types, "DECIMAL(18, 2)");
                AddAutoCompleteEntry(types, "NUMERIC");
                AddAutoCompleteEntry(types, "VARCHAR(36)");
                if (!IsDatabaseSqlServer(Config.Db))
                {
                    AddAutoCompleteEntry(types, "VARCHAR(255)");
                    AddAutoCompleteEntry(types, "TIMESTAMP");
                }
                else
                {
                    AddAutoCompleteEntry(types, "NVARCHAR(255)");
                    AddAutoCompleteEntry(types, "DATETIME");
                }
                AddAutoCompleteEntry(types, "DOUBLE");
                AddAutoCompleteEntry(types, "SMALLINT");
                SetTextBoxCustomSource(textBox, types);
            }
            else if (GetCellColumnIndex(GetGridCurrentCell(this.BackingBuffer)) == GetBandIndex(this.ViewportOffset))
            {
                SetTextBoxCustomSource(textBox, this.suggestedColumnNames);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseWheelHandled(object c, MouseEventArgs e)
        {
            // The cast throws if the wheel arguments are not a HandledMouseEventArgs; setting
            // Handled marks the wheel event as consumed.
            SetMouseEventHandled((HandledMouseEventArgs) e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMoveRowClicked(object c, EventArgs e)
        {
            // The new DataRow gets its KHAC field set and is added to the ScrollBarInfo table, and
            // the grid is refreshed so a grid row exists for it.
            DataRow local1 = (DataRow) CreateTableRow(this.ScrollBarInfo);
            SetRowField(local1, "KHAC", "Khác");
            AddRowToCollection(GetTableRows(this.ScrollBarInfo), local1);
            RefreshControlDisplay(this.BackingBuffer);
            ClearGridSelection(this.BackingBuffer);
            // The new row is expected to be the last grid row: it is selected, its first cell
            // becomes current, and editing starts there.
            SetBandSelected(GetGridRowAt(GetGridRows(this.BackingBuffer), GetGridRowCount(GetGridRows(this.BackingBuffer)) - 1), true);
            SetGridCurrentCell(this.BackingBuffer, GetRowCellAt(GetRowCells(GetGridRowAt(GetGridRows(this.BackingBuffer), GetGridRowCount(GetGridRows(this.BackingBuffer)) - 1)), 0));
            BeginGridEdit(this.BackingBuffer, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshClicked(object c, EventArgs e)
        {
            InvokeEditHostStep(this.BackingBuffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object c, EventArgs e)
        {
            // The TimerHandle item is enabled only while at least one row is selected, for example
            // disabled at zero selected rows and enabled at one or more.
            SetToolStripItemEnabled(this.TimerHandle, GetBaseCollectionCount(GetSelectedRows(this.BackingBuffer)) > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateColumns()
        {
            DataGridViewRow current; DataRow row; DbMapping.SCOLUMNRow scolumnRow; string str; IEnumerator enumerator;
            // Holds each column name seen so far, so a repeated TENCOT value is reported at its
            // second occurrence.
            List<string> list = new List<string>();
            enumerator = (IEnumerator) GetEnumerableEnumerator(GetGridRows(this.BackingBuffer));
            try
            {
                while (MoveEnumeratorNext(enumerator))
                {
                    current = (DataGridViewRow) GetEnumeratorCurrent(enumerator);
                    row = (DataRow) GetDataRowViewRow(GetRowDataBoundItem(current) as DataRowView);
                    scolumnRow = new DbMapping.SCOLUMNRow(row);
                    // The checks run in order, and the later ones run only while result is still
                    // true, so each row shows the empty-name and ControlType warnings first and at
                    // most one of the remaining ones.
                    bool result = true;
                    str = GetRowValue(row, "TENCOT").ToString();
                    if (GetStringLength(str) == 0)
                    {
                        ShowWarningMessage("Mời bạn nhập tên cột");
                        result = false;
                    }
                    if (GetStringLength(GetScolumnControlType(scolumnRow)) == 0)
                    {
                        ShowWarningMessage("Mời bạn chọn ControlType");
                        result = false;
                    }
                    // A name is added to the list only when it is not reported as a duplicate, so
                    // two empty names in a valid row would still fail here.
                    if (result && list.Contains(str))
                    {
                        ShowWarningMessage("Cột '" + str + "' bị trùng");
                        result = false;
                    }
                    else
                    {
                        list.Add(str);
                    }
                    if (result && GetStringLength(GetScolumnCaption(scolumnRow)) == 0)
                    {
                        ShowWarningMessage("Mời bạn nhập tiêu đề trước");
                        result = false;
                    }
                    // A lookup-type column also needs a linked table id; other control types skip
                    // this check.
                    if (result && AreStringsEqual(GetScolumnControlType(scolumnRow), FieldTypes.FieldTypeRegistry.LookupTypeName)
                        && GetStringLength(GetScolumnRefTableId(scolumnRow)) == 0)
                    {
                        ShowWarningMessage("Mời bạn chọn bảng liên kết");
                        result = false;
                    }
                    if (!result)
                    {
                        ClearGridSelection(this.BackingBuffer);
                        SetBandSelected(current, true);
                        // The grid scrolls only when the failing row is not already displayed,
                        // making that row the first one shown.
                        if (!IsBandDisplayed(current))
                        {
                            SetGridFirstDisplayedScrollingRowIndex(this.BackingBuffer, GetBandIndex(current));
                        }
                        return false;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed when it implements IDisposable, both when the loop
                // ends normally and when it returns early on a failing row.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Reached only when every row passed, and also when the grid has no rows.
            return true;
        }
    }
}
