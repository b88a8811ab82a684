/*
 * Handles events for a grid of column definitions and for the designer actions around it; each
 * grid row is a DataRow reached through its bound DataRowView. Formatting tints rows by their
 * state. Clicks on particular columns fill in "DULIEU" from "TENCOT" and then "ControlType" from
 * "DULIEU", because ApplyColumnType ends by calling ApplyControlType. Other handlers open dialogs.
 * The column-order handlers store a dialog's byte-array result on the DeviceContext row and copy
 * it into a new STABLEDESCRow passed to UpdateStableDescRow.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;

namespace App.TableDesigner
{
	internal partial class BindingAccessors : UserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCellFormatting(object c, DataGridViewCellFormattingEventArgs e)
		{
			// Header cells have a negative row or column index and no bound row, so they keep
			// their default style.
			if (GetFormattingRowIndex(e) < 0 || GetFormattingColumnIndex(e) < 0)
			{
				return;
			}
			DataRow dataRow = (DataRow)GetDataRowViewRow(GetRowDataBoundItem(GetGridRowAt(GetGridRows(BackingBuffer), GetFormattingRowIndex(e))) as DataRowView);
			// Added rows take precedence: a new row stays pink even when "SCOLUMNID" is empty, and
			// only existing rows with an empty id turn yellow.
			if (GetDataRowState(dataRow) == DataRowState.Added)
			{
				SetCellStyleBackColor(GetFormattingCellStyle(e), GetLightPinkColor());
			}
			else if (GetStringLength(GetRowValue(dataRow, "SCOLUMNID").ToString()) == 0)
			{
				SetCellStyleBackColor(GetFormattingCellStyle(e), GetLightYellowColor());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyDown(object c, KeyEventArgs e)
		{
			// The editing-control check stops a Delete pressed inside an active cell editor from
			// running the refresh.
			if (GetKeyEventKeyCode(e) == Keys.Delete && GetEditingControl(BackingBuffer) == null)
			{
				OnRefreshClicked(c, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLoad(object c, EventArgs e)
		{
			// On load the ColorPalette timer is stopped and focus moves to the grid.
			SetTimerEnabled(ColorPalette, false);
			SelectControl(BackingBuffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCellClick(object c, DataGridViewCellEventArgs e)
		{
			if (GetCellEventRowIndex(e) < 0 || GetCellEventColumnIndex(e) < 0)
			{
				return;
			}
			DataRow dataRow = (DataRow)GetDataRowViewRow(GetRowDataBoundItem(GetGridRowAt(GetGridRows(BackingBuffer), GetCellEventRowIndex(e))) as DataRowView);
			// Each branch matches the clicked column against one specific grid column; clicks on
			// any other column only repaint the row.
			if (GetCellEventColumnIndex(e) == GetBandIndex(ViewportOffset))
			{
				ApplyColumnType(dataRow);
			}
			else if (GetCellEventColumnIndex(e) == GetBandIndex(TextMeasurer))
			{
				ApplyControlType(dataRow);
			}
			else if (GetCellEventColumnIndex(e) == GetBandIndex(ZoomLevel))
			{
				string text = GetRowValue(dataRow, "CAPTION").ToString();
				string str = GetRowValue(dataRow, "TENCOT").ToString();
				// The name is filled only when a caption exists and "TENCOT" is still empty, so a
				// name typed by hand is never overwritten.
				if (GetStringLength(text) > 0 && GetStringLength(str) == 0)
				{
					// Single quotes are doubled to keep the caption a valid DataTable.Select
					// literal; for example, O'Hara becomes DESCRIPTION = 'O''Hara'.
					DataRow[] array = (DataRow[])SelectTableRows(PendingCallback, ConcatThreeStrings("DESCRIPTION = '", ReplaceInString(text, "'", "''"), "'"));
					if (array.Length > 0)
					{
						// A table whose DESCRIPTION equals the caption makes this a reference
						// column. For example, NAME "ABC" gives "ABCID", VARCHAR(36), a lookup
						// control, and that table's ID in REFTABLEID.
						SetRowField(dataRow, "TENCOT", ConcatStrings(GetRowValue(array[0], "NAME").ToString(), "ID"));
						SetRowField(dataRow, "DULIEU", "VARCHAR(36)");
						SetRowField(dataRow, "ControlType", FieldTypes.FieldTypeRegistry.LookupTypeName);
						SetRowField(dataRow, "REFTABLEID", GetRowValue(array[0], "ID"));
					}
					else
					{
						// With no matching table, the name comes from ResolveHelperValue, and
						// ApplyColumnType then derives the type from it.
						SetRowField(dataRow, "TENCOT", ResolveHelperValue(text));
						ApplyColumnType(dataRow);
					}
				}
			}
			// Repainting makes CellFormatting re-evaluate the row's colour after the edits above.
			InvalidateGridRow(BackingBuffer, GetCellEventRowIndex(e));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyControlType(DataRow c)
		{
			// "VARCHAR(36)" is tested before the general "VARCHAR" prefix; otherwise such columns
			// would get a text control instead of a lookup. Any other value, including empty,
			// leaves "ControlType" unchanged.
			string text = GetRowValue(c, "DULIEU").ToString();
			if (AreStringsEqual(text, "INTEGER"))
			{
				SetRowField(c, "ControlType", FieldTypes.FieldTypeRegistry.CheckBoxTypeName);
			}
			else if (StringStartsWith(text, "DECIMAL"))
			{
				SetRowField(c, "ControlType", FieldTypes.FieldTypeRegistry.NumberTypeName);
			}
			else if (AreStringsEqual(text, "TIMESTAMP"))
			{
				SetRowField(c, "ControlType", FieldTypes.FieldTypeRegistry.DateTypeName);
			}
			else if (AreStringsEqual(text, "VARCHAR(36)"))
			{
				SetRowField(c, "ControlType", FieldTypes.FieldTypeRegistry.LookupTypeName);
			}
			else if (StringStartsWith(text, "VARCHAR"))
			{
				SetRowField(c, "ControlType", FieldTypes.FieldTypeRegistry.TextTypeName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyColumnType(DataRow c)
		{
			string text2 = GetRowValue(c, "TENCOT").ToString();
			string text = GetRowValue(c, "DULIEU").ToString();
			// An existing "DULIEU" is kept, and ApplyControlType is skipped as well.
			if (GetStringLength(text) != 0)
			{
				return;
			}
			// The first matching rule wins, so a name ending in "ID" that also contains "NGAY"
			// gets VARCHAR(36). A name matching no rule leaves "DULIEU" empty, and the following
			// ApplyControlType then changes nothing.
			if (StringEndsWith(text2, "ID"))
			{
				SetRowField(c, "DULIEU", "VARCHAR(36)");
			}
			else if (StringContains(text2, "NGAY"))
			{
				SetRowField(c, "DULIEU", "TIMESTAMP");
			}
			else if (StringContains(text2, "GIA") || StringContains(text2, "TIEN") || StringContains(text2, "TILE") || StringContains(text2, "TONGCONG"))
			{
				SetRowField(c, "DULIEU", "DECIMAL(18, 2)");
			}
			else if (StringStartsWith(text2, "LA"))
			{
				SetRowField(c, "DULIEU", "INTEGER");
			}
			ApplyControlType(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleSave(object c, EventArgs e)
		{
			// ScrollPosition is enabled exactly while the DragSource check box is checked.
			SetControlEnabled(ScrollPosition, IsCheckBoxChecked(DragSource));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCellMouseDown(object c, DataGridViewCellMouseEventArgs e)
		{
			// Only clicks on the TooltipText column of a data row open the column editor for that
			// row.
			if (GetCellMouseRowIndex(e) < 0 || GetCellMouseColumnIndex(e) != GetBandIndex(TooltipText))
			{
				return;
			}
			DataRow row = (DataRow)GetDataRowViewRow(GetRowDataBoundItem(GetGridRowAt(GetGridRows(BackingBuffer), GetCellMouseRowIndex(e))) as DataRowView);
			ColumnSetup.ColumnEditForm columnEditForm = new ColumnSetup.ColumnEditForm(row);
			ShowFormDialog(columnEditForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleAddPage(object c, EventArgs e)
		{
			KryptonPage kryptonPage = new KryptonPage();
			SetControlText(kryptonPage, ConcatStrings("Thiết kế - ", GetControlText(LayoutState)));
			App.Designer.ManagementControl value = new App.Designer.ManagementControl((string)GetRowId(DeviceContext), DesignModes.ControlKind.Design, RetryCount);
			SetControlDock(value, DockStyle.Fill);
			AddChildControl(GetChildControls(kryptonPage), value);
			((TypedCollection<KryptonPage>)GetNavigatorPages(GetControlContainer(GetControlContainer(GetControlParent(this))) as KryptonNavigator)).Add(kryptonPage);
			// The navigator is found two container levels above this control's parent; the new
			// page is added and selected before RunCoreRefresh runs on its content.
			SetNavigatorSelectedPage(GetControlContainer(GetControlContainer(GetControlParent(this))) as KryptonNavigator, kryptonPage);
			RunCoreRefresh(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleOpenEditor(object c, EventArgs e)
		{
			MenuTableEditor.TableEditForm tableEditForm = new MenuTableEditor.TableEditForm((string)GetRowId(DeviceContext));
			ShowFormDialog(tableEditForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleEditRow(object c, EventArgs e)
		{
			// The dialog starts from the current setting and the table's descriptor; nothing is
			// stored unless it returns OK.
			ColumnDesigner.ColumnOrderForm columnOrderForm = new ColumnDesigner.ColumnOrderForm((byte[])GetStableDescInvoiceParam(DeviceContext));
			InsertStableDescRow(columnOrderForm, GetTableDescriptor(GetRowName(DeviceContext)));
			if (ShowFormDialog(columnOrderForm) != DialogResult.OK)
			{
				return;
			}
			// The value is stored on DeviceContext first, then copied to a new STABLEDESCRow with
			// the same ID for UpdateStableDescRow.
			SetStableDescInvoiceParam(DeviceContext, (byte[])GetSelectedRowsFromHost(columnOrderForm));
			STABLEDESCRow sTABLEDESCRow = new STABLEDESCRow((string)GetRowId(DeviceContext));
			SetStableDescInvoiceParam(sTABLEDESCRow, GetStableDescInvoiceParam(DeviceContext));
			UpdateStableDescRow(sTABLEDESCRow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleAddRow(object c, EventArgs e)
		{
			ColumnDesigner.ColumnOrderForm columnOrderForm = new ColumnDesigner.ColumnOrderForm((byte[])GetStableDescInvoiceDetailParam(DeviceContext));
			// The detail descriptor is looked up under the table name plus "CHITIET"; when it is
			// missing the dialog opens without it.
			STABLEDESCRow sTABLEDESCRow = (STABLEDESCRow)GetTableDescriptor(ConcatStrings(GetRowName(DeviceContext), "CHITIET"));
			if (sTABLEDESCRow != null)
			{
				InsertStableDescRow(columnOrderForm, sTABLEDESCRow);
			}
			if (ShowFormDialog(columnOrderForm) != DialogResult.OK)
			{
				return;
			}
			// The detail setting is stored in the same order as in HandleEditRow.
			SetStableDescInvoiceDetailParam(DeviceContext, (byte[])GetSelectedRowsFromHost(columnOrderForm));
			STABLEDESCRow sTABLEDESCRow2 = new STABLEDESCRow((string)GetRowId(DeviceContext));
			SetStableDescInvoiceDetailParam(sTABLEDESCRow2, GetStableDescInvoiceDetailParam(DeviceContext));
			UpdateStableDescRow(sTABLEDESCRow2);
		}
	}
}
