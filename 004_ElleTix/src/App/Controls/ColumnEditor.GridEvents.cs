/*
 * Handles the column grid's events and the buttons that open related dialogs. Each grid handler
 * turns the grid row at the event's index into its DataRow through the bound DataRowView. Cell
 * formatting colors rows by their DataRow state and SCOLUMNID. Ending an edit fills TENCOT,
 * DULIEU, ControlType and REFTABLEID from name rules, and AssignColumnType always ends by calling
 * AssignControlType, so an inferred DULIEU also sets ControlType. The dialog and page handlers
 * work on the identifier held in cachedValue52, and the two blob imports write the dialog's result
 * both to cachedValue52 and to a new STABLEDESCRow that is then committed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using FieldTypes;
using App.Editing;
using ViewDesigner;
using TableModels;
using ColumnDialogs;
using DesignPageKind;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {
        private void FormatCell(object c, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells report index -1, and skipping them keeps the row lookup below from
            // indexing outside the grid rows.
            if (GetFormattingRowIndex(e) < 0 || GetFormattingColumnIndex(e) < 0)
                return;

            DataRow _drow1 = (DataRow)GetViewRow(GetRowDataItem(GetGridRowAt(GetGridRows(bindingSource2), GetFormattingRowIndex(e))) as DataRowView);
            // Added rows take priority, so a row that is both Added and has an empty SCOLUMNID
            // gets only the first color.
            if (GetRowState(_drow1) == DataRowState.Added)
            {
                SetCellBackColor(GetFormattingCellStyle(e), GetErrorCellColor());
            }
            else if (GetStringLength(GetRowValue(_drow1, "SCOLUMNID").ToString()) == 0)
            {
                // Rows that are not Added but have an empty SCOLUMNID get this color, and all
                // other rows keep the default style.
                SetCellBackColor(GetFormattingCellStyle(e), GetHighlightCellColor());
            }
        }

        private void OnGridKeyDown(object c, KeyEventArgs e)
        {
            if (GetPressedKeyCode(e) != Keys.Delete)
                return;
            // While a cell editor is open, Delete goes to the editor and does not remove the row.
            if (GetEditingControl(bindingSource2) != null)
                return;

            // The key event args are passed on as the EventArgs of the remove handler.
            OnRemoveClick(c, e);
        }

        private void ResetBindingView(object c, EventArgs e)
        {
            SetTimerEnabled(cachedValue07, false);
            FocusControl(bindingSource2);
        }

        private void OnCellEndEdit(object c, DataGridViewCellEventArgs e)
        {
            if (GetClickedRowIndex(e) < 0 || GetClickedColumnIndex(e) < 0)
                return;

            DataRow _drow1 = (DataRow)GetViewRow(GetRowDataItem(GetGridRowAt(GetGridRows(bindingSource2), GetClickedRowIndex(e))) as DataRowView);

            // Only three columns trigger inference: cachedValue38 fills DULIEU, cachedValue39
            // fills ControlType, and cachedValue37 derives TENCOT from CAPTION.
            if (GetClickedColumnIndex(e) == GetBandIndex(cachedValue38))
            {
                AssignColumnType(_drow1);
            }
            else if (GetClickedColumnIndex(e) == GetBandIndex(cachedValue39))
            {
                AssignControlType(_drow1);
            }
            else if (GetClickedColumnIndex(e) == GetBandIndex(cachedValue37))
            {
                #region Lay ten cot tu tieu de
                string _caption = GetRowValue(_drow1, "CAPTION").ToString();
                string _tenCot = GetRowValue(_drow1, "TENCOT").ToString();
                // TENCOT is filled only when CAPTION is set and TENCOT is still empty, so a name
                // that was already entered is never overwritten.
                if (GetStringLength(_caption) > 0 && GetStringLength(_tenCot) == 0)
                {
                    // Single quotes are doubled so the caption A'B becomes the filter DESCRIPTION
                    // = 'A''B', which matches descriptions exactly.
                    DataRow[] _drowView = (DataRow[])SelectTableRows(cachedValue53, ConcatThreeStrings("DESCRIPTION = '", ReplaceString(_caption, "'", "''"), "'"));
                    if (_drowView.Length > 0)
                    {
                        // The first match makes this a lookup column: NAME X gives TENCOT XID,
                        // DULIEU becomes VARCHAR(36) and REFTABLEID takes the match's ID.
                        SetRowValue(_drow1, "TENCOT", GetRowValue(_drowView[0], "NAME").ToString() + "ID");
                        SetRowValue(_drow1, "DULIEU", "VARCHAR(36)");
                        SetRowValue(_drow1, "ControlType", FieldTypeNames.LookupType);
                        SetRowValue(_drow1, "REFTABLEID", GetRowValue(_drowView[0], "ID"));
                    }
                    else
                    {
                        // Without a match, TENCOT comes from the caption and the types are then
                        // inferred from that name.
                        SetRowValue(_drow1, "TENCOT", GetUnwrappedItem(_caption));
                        AssignColumnType(_drow1);
                    }
                }
                #endregion
            }

            // Redraws the row so the values set above and the new formatting show at once.
            RefreshGridRow(bindingSource2, GetClickedRowIndex(e));
        }

        private void AssignControlType(DataRow c)
        {
            // Checks run in order, and VARCHAR(36) must be tested before the general VARCHAR
            // prefix or it would get TextType. Other values, including an empty one, leave
            // ControlType unchanged.
            string _kieu = GetRowValue(c, "DULIEU").ToString();
            if (StringEquals(_kieu, "INTEGER"))
            {
                SetRowValue(c, "ControlType", FieldTypeNames.CheckBoxType);
            }
            else if (TextStartsWith(_kieu, "DECIMAL"))
            {
                SetRowValue(c, "ControlType", FieldTypeNames.NumberType);
            }
            else if (StringEquals(_kieu, "TIMESTAMP"))
            {
                SetRowValue(c, "ControlType", FieldTypeNames.DateType);
            }
            else if (StringEquals(_kieu, "VARCHAR(36)"))
            {
                SetRowValue(c, "ControlType", FieldTypeNames.LookupType);
            }
            else if (TextStartsWith(_kieu, "VARCHAR"))
            {
                SetRowValue(c, "ControlType", FieldTypeNames.TextType);
            }
        }

        private void AssignColumnType(DataRow c)
        {
            string _tenCot = GetRowValue(c, "TENCOT").ToString();
            string _kieu = GetRowValue(c, "DULIEU").ToString();
            // An existing DULIEU is kept, and in that case AssignControlType is skipped as well.
            if (GetStringLength(_kieu) != 0)
                return;

            // The first rule that matches wins. NGAYID ends in ID and so gets VARCHAR(36), not
            // TIMESTAMP, and TONGTIEN contains TIEN and gets DECIMAL(18, 2). A name that matches
            // no rule leaves DULIEU empty.
            if (TextEndsWith(_tenCot, "ID"))
            {
                SetRowValue(c, "DULIEU", "VARCHAR(36)");
            }
            else if (StringContains(_tenCot, "NGAY"))
            {
                SetRowValue(c, "DULIEU", "TIMESTAMP");
            }
            else if (StringContains(_tenCot, "GIA") || StringContains(_tenCot, "TIEN") || StringContains(_tenCot, "TILE") || StringContains(_tenCot, "TONGCONG"))
            {
                SetRowValue(c, "DULIEU", "DECIMAL(18, 2)");
            }
            else if (TextStartsWith(_tenCot, "LA"))
            {
                SetRowValue(c, "DULIEU", "INTEGER");
            }

            // This runs whenever DULIEU was empty on entry, so the control type follows the type
            // just inferred.
            AssignControlType(c);
        }

        private void RefreshBindingSource(object c, EventArgs e)
        {
            // cachedValue14 stays enabled exactly while cachedValue15 is checked.
            SetControlEnabled(cachedValue14, IsCheckBoxChecked(cachedValue15));
        }

        private void OnCellMouseDoubleClick(object c, DataGridViewCellMouseEventArgs e)
        {
            if (GetMouseRowIndex(e) < 0)
                return;
            // Double-clicks open the dialog only on the cachedValue45 column, and only for that
            // row.
            if (GetMouseColumnIndex(e) != GetBandIndex(cachedValue45))
                return;

            DataRow _drow1 = (DataRow)GetViewRow(GetRowDataItem(GetGridRowAt(GetGridRows(bindingSource2), GetMouseRowIndex(e))) as DataRowView);
            ColumnDialog __dlg = new ColumnDialog(_drow1);
            ShowModalDialog(__dlg);
        }

        private void AddDesignPage(object c, EventArgs e)
        {
            KryptonPage trang = new KryptonPage();
            SetControlText(trang, "Thiết kế - " + GetControlText(cachedValue10));
            BuildToolPanel d1 = new BuildToolPanel((string)GetStableDescId(cachedValue52), DesignerLoader.Design, designTypeCode);
            SetControlDock(d1, DockStyle.Fill);
            AddControlToCollection(GetControlControls(trang), d1);

            // The control is expected to sit three parents below a KryptonNavigator. Any other
            // layout leaves navigator null.
            KryptonNavigator navigator = GetControlParent(GetControlParent(GetContainerParent(this))) as KryptonNavigator;
            ((TypedCollection<KryptonPage>)GetNavigatorPages(navigator)).Add(trang);
            SetNavigatorSelectedPage(navigator, trang);
            // This is called only after the page has been added and selected.
            RunDeferredCleanup(d1);
        }

        private void OnViewDataClick(object c, EventArgs e)
        {
            IRecordWrapper __dlg = new IRecordWrapper((string)GetStableDescId(cachedValue52));
            ShowModalDialog(__dlg);
        }

        private void ImportDescriptionBlob(object c, EventArgs e)
        {
            ViewDesignerForm __dlg = new ViewDesignerForm((byte[])GetTableInvoiceParam(cachedValue52));
            BindTableRow(__dlg, LoadTableDescription(GetStableDescName(cachedValue52)));
            // Cancelling leaves both the value in cachedValue52 and the stored row unchanged.
            if (ShowModalDialog(__dlg) != DialogResult.OK)
                return;

            SetTableInvoiceParam(cachedValue52, (byte[])GetBoundTableRow(__dlg));
            // The row that is committed is a new one carrying only the identifier and the blob,
            // not the cachedValue52 object itself.
            STABLEDESCRow __row = new STABLEDESCRow((string)GetStableDescId(cachedValue52));
            SetTableInvoiceParam(__row, GetTableInvoiceParam(cachedValue52));
            CommitTableDescRow(__row);
        }

        private void ImportDetailDescriptionBlob(object c, EventArgs e)
        {
            ViewDesignerForm __dlg = new ViewDesignerForm((byte[])GetTableInvoiceDetailParam(cachedValue52));
            // The detail description is looked up under the table name plus CHITIET. If it is
            // missing, the dialog opens with no bound row.
            STABLEDESCRow __detail = (STABLEDESCRow)LoadTableDescription(GetStableDescName(cachedValue52) + "CHITIET");
            if (__detail != null)
            {
                BindTableRow(__dlg, __detail);
            }
            if (ShowModalDialog(__dlg) != DialogResult.OK)
                return;

            // The detail blob is saved the same way as in ImportDescriptionBlob, through the
            // detail parameter instead.
            SetTableInvoiceDetailParam(cachedValue52, (byte[])GetBoundTableRow(__dlg));
            STABLEDESCRow __row = new STABLEDESCRow((string)GetStableDescId(cachedValue52));
            SetTableInvoiceDetailParam(__row, GetTableInvoiceDetailParam(cachedValue52));
            CommitTableDescRow(__row);
        }
    }
}
