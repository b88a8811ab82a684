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
            TextBox textBox = this.GetEditingControlFromArgs(e) as TextBox;
            if (textBox == null)
            {
                return;
            }
            this.SetTextBoxAutoCompleteMode(textBox, AutoCompleteMode.SuggestAppend);
            this.SetTextBoxAutoCompleteSource(textBox, AutoCompleteSource.CustomSource);
            // The column matched here keeps normal casing and uses its own suggestion list, and
            // the method returns early. This skips the upper-casing and type lists below.
            if (this.GetCellColumnIndex(this.GetGridCurrentCell(this.BackingBuffer)) == this.GetBandIndex(this.ZoomLevel))
            {
                this.SetTextBoxCharacterCasing(textBox, CharacterCasing.Normal);
                this.SetTextBoxCustomSource(textBox, this.AccessibilityHelper);
                return;
            }
            if (this.GetCellColumnIndex(this.GetGridCurrentCell(this.BackingBuffer)) == this.GetBandIndex(this.ResizeGrip))
            {
                this.SetTextBoxCharacterCasing(textBox, CharacterCasing.Normal);
            }
            else
            {
                // Every other column is forced to upper case, including the type column, so the
                // suggested type names match what the user types.
                this.SetTextBoxCharacterCasing(textBox, CharacterCasing.Upper);
            }
            if (this.GetCellColumnIndex(this.GetGridCurrentCell(this.BackingBuffer)) == this.GetBandIndex(this.TextMeasurer))
            {
                AutoCompleteStringCollection types = new AutoCompleteStringCollection();
                this.AddAutoCompleteEntry(types, "BIGINT");
                this.AddAutoCompleteEntry(types, "CHAR");
                this.AddAutoCompleteEntry(types, "CHAR(1)");
                this.AddAutoCompleteEntry(types, "FLOAT");
                this.AddAutoCompleteEntry(types, "BLOB");
                this.AddAutoCompleteEntry(types, "INTEGER");
                this.AddAutoCompleteEntry(types, "DECIMAL(18, 2)");
                this.AddAutoCompleteEntry(types, "NUMERIC");
                this.AddAutoCompleteEntry(types, "VARCHAR(36)");
                // The text, date and time type suggestions depend on the engine. SQL Server gets
                // NVARCHAR(255) and DATETIME, and any other engine gets VARCHAR(255) and
                // TIMESTAMP.
                if (!this.IsDatabaseSqlServer(Config.fjoJkRrgZjm))
                {
                    this.AddAutoCompleteEntry(types, "VARCHAR(255)");
                    this.AddAutoCompleteEntry(types, "TIMESTAMP");
                }
                else
                {
                    this.AddAutoCompleteEntry(types, "NVARCHAR(255)");
                    this.AddAutoCompleteEntry(types, "DATETIME");
                }
                this.AddAutoCompleteEntry(types, "DOUBLE");
                this.AddAutoCompleteEntry(types, "SMALLINT");
                this.SetTextBoxCustomSource(textBox, types);
            }
            else if (this.GetCellColumnIndex(this.GetGridCurrentCell(this.BackingBuffer)) == this.GetBandIndex(this.ViewportOffset))
            {
                this.SetTextBoxCustomSource(textBox, this.Pa1JwEwlsYX);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseWheelHandled(object c, MouseEventArgs e)
        {
            // Marks the wheel event as handled, so it is not passed on for default processing.
            this.SetMouseEventHandled((HandledMouseEventArgs) e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMoveRowClicked(object c, EventArgs e)
        {
            // Adds a row with the KHAC field preset. It then selects the last grid row, puts the
            // caret in its first cell and starts editing, so the new row must show up last after
            // the refresh.
            DataRow local1 = (DataRow) this.CreateTableRow(this.ScrollBarInfo);
            this.SetRowField(local1, "KHAC", "Khác");
            this.AddRowToCollection(this.GetTableRows(this.ScrollBarInfo), local1);
            this.RefreshControlDisplay(this.BackingBuffer);
            this.ClearGridSelection(this.BackingBuffer);
            this.SetBandSelected(this.GetGridRowAt(this.GetGridRows(this.BackingBuffer), this.GetGridRowCount(this.GetGridRows(this.BackingBuffer)) - 1), true);
            this.SetGridCurrentCell(this.BackingBuffer, this.GetRowCellAt(this.GetRowCells(this.GetGridRowAt(this.GetGridRows(this.BackingBuffer), this.GetGridRowCount(this.GetGridRows(this.BackingBuffer)) - 1)), 0));
            this.BeginGridEdit(this.BackingBuffer, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshClicked(object c, EventArgs e)
        {
            this.InvokeEditHostStep(this.BackingBuffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object c, EventArgs e)
        {
            // The toolbar item is enabled only while at least one row is selected.
            this.SetToolStripItemEnabled(this.TimerHandle, this.GetBaseCollectionCount(this.GetSelectedRows(this.BackingBuffer)) > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateColumns()
        {
            // Stops at the first row that fails, selects and scrolls to it, and returns false.
            // Returns true only when every grid row passes; an empty grid passes.
            DataGridViewRow current; DataRow row; DbMapping.SCOLUMNRow scolumnRow; string str; IEnumerator enumerator;
            List<string> list = new List<string>();
            enumerator = (IEnumerator) this.GetEnumerableEnumerator(this.GetGridRows(this.BackingBuffer));
            try
            {
                while (this.MoveEnumeratorNext(enumerator))
                {
                    current = (DataGridViewRow) this.GetEnumeratorCurrent(enumerator);
                    row = (DataRow) this.GetDataRowViewRow(this.GetRowDataBoundItem(current) as DataRowView);
                    scolumnRow = new DbMapping.SCOLUMNRow(row);
                    bool result = true;
                    str = this.GetRowValue(row, "TENCOT").ToString();
                    if (this.GetStringLength(str) == 0)
                    {
                        this.ShowWarningMessage("Mời bạn nhập tên cột");
                        result = false;
                    }
                    if (this.GetStringLength(this.GetScolumnControlType(scolumnRow)) == 0)
                    {
                        this.ShowWarningMessage("Mời bạn chọn ControlType");
                        result = false;
                    }
                    // A name is checked for duplicates only when the row has passed so far, so a
                    // row whose control type is empty never adds its name to the list. The
                    // comparison is case-sensitive, which relies on the name cell being
                    // upper-cased while it is edited.
                    if (result && list.Contains(str))
                    {
                        this.ShowWarningMessage("Cột '" + str + "' bị trùng");
                        result = false;
                    }
                    else
                    {
                        list.Add(str);
                    }
                    if (result && this.GetStringLength(this.GetScolumnCaption(scolumnRow)) == 0)
                    {
                        this.ShowWarningMessage("Mời bạn nhập tiêu đề trước");
                        result = false;
                    }
                    // A lookup control type also needs a linked table id. This check runs only
                    // after the name, control type, uniqueness and caption checks have passed.
                    if (result && this.AreStringsEqual(this.GetScolumnControlType(scolumnRow), FieldTypes.FieldTypeRegistry.LookupTypeName)
                        && this.GetStringLength(this.GetScolumnRefTableId(scolumnRow)) == 0)
                    {
                        this.ShowWarningMessage("Mời bạn chọn bảng liên kết");
                        result = false;
                    }
                    if (!result)
                    {
                        this.ClearGridSelection(this.BackingBuffer);
                        this.SetBandSelected(current, true);
                        // The failing row is already selected, but it is scrolled to the top only
                        // if it is off screen.
                        if (!this.IsBandDisplayed(current))
                        {
                            this.SetGridFirstDisplayedScrollingRowIndex(this.BackingBuffer, this.GetBandIndex(current));
                        }
                        return false;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed even when the loop returns early.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    this.DisposeObject(disposable);
                }
            }
            return true;
        }
    }
}
