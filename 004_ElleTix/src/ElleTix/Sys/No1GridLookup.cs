/*
 * Wraps single operations on WinForms controls, grids, data tables, configuration and project
 * types in internal static methods that take untyped object arguments. Most of them cast each
 * argument to a concrete type and then read a member or make one call. A wrong type throws
 * InvalidCastException, and a null argument reaches the member access and throws
 * NullReferenceException. The static Handle methods cast the control back to No1GridLookup and
 * call a private Base instance method, which forwards to the protected base handler. No state is
 * stored here, so the helpers can be called in any order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ElleTix.Sys
{
	public partial class No1GridLookup : UserControl, INo1Control, ISupportInitialize, IRefreshable
	{
		internal static void InvalidateControl(object c)
		{
			((Control)c).Invalidate();
		}
		/// <summary>
		/// RowIndex is -1 when the click lands on a column header cell, so callers must check for a
		/// negative value before indexing rows.
		/// </summary>
		internal static int GetMouseCellRow(object c)
		{
			return ((DataGridViewCellMouseEventArgs)c).RowIndex;
		}
		/// <summary>
		/// ColumnIndex is -1 for a row header click, which mirrors the row case above.
		/// </summary>
		internal static int GetMouseCellColumn(object c)
		{
			return ((DataGridViewCellMouseEventArgs)c).ColumnIndex;
		}
		internal static object GetSelectedRows(object c)
		{
			return ((DataGridView)c).SelectedRows;
		}
		/// <summary>
		/// The index counts into the selection, not into the grid's row order, and it must lie
		/// below the selection's Count.
		/// </summary>
		internal static object GetSelectedRow(object c, int e)
		{
			return ((DataGridViewSelectedRowCollection)c)[e];
		}
		/// <summary>
		/// DataBoundItem is null when the grid is unbound or the row is the new-row placeholder, so
		/// GetDataRow would then fail.
		/// </summary>
		internal static object GetRowDataItem(object c)
		{
			return ((DataGridViewRow)c).DataBoundItem;
		}
		/// <summary>
		/// This only succeeds when the bound item is a DataRowView, as happens when the grid is
		/// bound to a DataTable or DataView.
		/// </summary>
		internal static object GetDataRow(object c)
		{
			return ((System.Data.DataRowView)c).Row;
		}
		internal static bool FocusControl(object c)
		{
			return ((Control)c).Focus();
		}
		/// <summary>
		/// The DataRow string indexer throws ArgumentException for an unknown column name. For a
		/// database null it returns DBNull.Value, not null.
		/// </summary>
		internal static object GetRowValue(object c, object e)
		{
			return ((System.Data.DataRow)c)[(string)e];
		}
		internal static void SelectAllText(object c)
		{
			((TextBoxBase)c).SelectAll();
		}
		internal static int MaxOf(int c, int e)
		{
			return Math.Max(c, e);
		}
		/// <summary>
		/// A static method cannot use base access, so it reads the protected base property through
		/// the private BaseCreateParams wrapper.
		/// </summary>
		internal static object GetCreateParams(object c)
		{
			return ((No1GridLookup)c).BaseCreateParams;
		}
		internal static int GetStyle(object c)
		{
			return ((CreateParams)c).Style;
		}
		/// <summary>
		/// CreateParams is a class, so this changes the style bits on the very instance passed in.
		/// That object must be the one handed back to the window-creation path for the change to
		/// matter.
		/// </summary>
		internal static void SetStyle(object c, int e)
		{
			((CreateParams)c).Style = e;
		}
		/// <summary>
		/// Base access is only allowed in instance members of the derived class. The private Base
		/// wrappers below therefore carry the base call for each static Handle method.
		/// </summary>
		internal static void HandleMouseEnter(object c, object e)
		{
			((No1GridLookup)c).BaseOnMouseEnter((EventArgs)e);
		}
		internal static void HandleMouseLeave(object c, object e)
		{
			((No1GridLookup)c).BaseOnMouseLeave((EventArgs)e);
		}
		internal static int GetMouseX(object c)
		{
			return ((MouseEventArgs)c).X;
		}
		internal static bool IsControlFocused(object c)
		{
			return ((Control)c).Focused;
		}
		internal static void HandleMouseDown(object c, object e)
		{
			((No1GridLookup)c).BaseOnMouseDown((MouseEventArgs)e);
		}
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}
		/// <summary>
		/// The result is positive when c is later than e. For example, 10:00:05 minus 10:00:00
		/// gives five seconds.
		/// </summary>
		internal static TimeSpan GetTimeDifference(DateTime c, DateTime e)
		{
			return c - e;
		}
		internal static int GetRowCount(object c)
		{
			return ((DataGridView)c).RowCount;
		}
		internal static void HandleBackColorChanged(object c, object e)
		{
			((No1GridLookup)c).BaseOnBackColorChanged((EventArgs)e);
		}
		internal static bool IsControlEnabled(object c)
		{
			return ((Control)c).Enabled;
		}
		internal static Color GetBackColor(object c)
		{
			return ((Control)c).BackColor;
		}
		/// <summary>
		/// Color equality also compares the name and known-color state. Color.White is therefore
		/// not equal to Color.FromArgb(255, 255, 255, 255), even though the ARGB values match.
		/// </summary>
		internal static bool AreColorsEqual(Color c, Color e)
		{
			return c == e;
		}
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
		internal static object GetColumnName(object c)
		{
			return ((DbMapping.SCOLUMNRow)c).NAME;
		}
		/// <summary>
		/// This is an ordinal, case-sensitive comparison, and two nulls compare equal.
		/// </summary>
		internal static bool AreStringsEqual(object c, object e)
		{
			return (string)c == (string)e;
		}
		internal static object GetColumnCaption(object c)
		{
			return ((DbMapping.SCOLUMNRow)c).CAPTION;
		}
		internal static void RaiseColumnCreating(object c, object e)
		{
			((OnColumnCreatingHandler)c).Invoke((ColumnCreatingArgs)e);
		}
		internal static int GetShowOnLookup(object c)
		{
			return ((DbMapping.SCOLUMNRow)c).SHOWONLOOKUP;
		}
		internal static object GetControlType(object c)
		{
			return ((DbMapping.SCOLUMNRow)c).CONTROLTYPE;
		}
		internal static object GetRefTableId(object c)
		{
			return ((DbMapping.SCOLUMNRow)c).REFTABLEID;
		}
		internal static object LookupTableById(object c)
		{
			return Config.GetTableByID((string)c);
		}
		internal static object GetTableName(object c)
		{
			return ((DbMapping.STABLEDESCRow)c).NAME;
		}
		/// <summary>
		/// string.Concat treats null elements as empty strings but throws ArgumentNullException for
		/// a null array.
		/// </summary>
		internal static object ConcatStrings(object c)
		{
			return string.Concat((string[])c);
		}
		internal static object GetDbCommand(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetCommand((string)e);
		}
		internal static object GetFirstFieldText(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetFirstFieldString((string)e);
		}
		internal static void AddLoadFilter(object c, object e)
		{
			((CustomLoadDataArgs)c).And((string)e);
		}
		internal static void InvokeSystemAction(object c, object e, object g)
		{
			MiraRix.RaiseNo1LookupCustomLoadData(c, e, g);
		}
		internal static void RaiseCustomLoadData(object c, object e, object g)
		{
			((CustomLoadDataHandler)c).Invoke(e, (CustomLoadDataArgs)g);
		}
		/// <summary>
		/// Passes its four arguments unchanged to KjrDROlHFp and returns whatever that call
		/// returns.
		/// </summary>
		internal static object DispatchLoad(object c, object e, object g, object i)
		{
			return KjrDROlHFp(c, e, g, i);
		}
		internal static object GetDatabaseTable(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetTable((string)e);
		}
		internal static void RefreshColumn(object c)
		{
			((DataGridViewGridLookupColumn)c).Refresh();
		}
		internal static int GetFirstFieldNumber(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetFirstFieldInt((string)e);
		}
		/// <summary>
		/// The value is milliseconds since system start held in an int, so it wraps negative after
		/// about 24.9 days. Intervals should be taken by subtraction, not by comparing raw values.
		/// </summary>
		internal static int GetTickCount()
		{
			return Environment.TickCount;
		}
		internal static object GetTableRows(object c)
		{
			return ((System.Data.DataTable)c).Rows;
		}
		/// <summary>
		/// InternalDataCollectionBase is the base of DataRowCollection, so this accepts the result
		/// of GetTableRows.
		/// </summary>
		internal static int GetCollectionCount(object c)
		{
			return ((System.Data.InternalDataCollectionBase)c).Count;
		}
		internal static object GetRowAt(object c, int e)
		{
			return ((System.Data.DataRowCollection)c)[e];
		}
		/// <summary>
		/// NewRow gives a row with the table's schema that is not yet part of Rows. It must still
		/// be inserted, for example through InsertRowAt.
		/// </summary>
		internal static object CreateNewRow(object c)
		{
			return ((System.Data.DataTable)c).NewRow();
		}
		/// <summary>
		/// InsertAt with position 0 puts the row first, and a position past the end appends it.
		/// </summary>
		internal static void InsertRowAt(object c, object e, int g)
		{
			((System.Data.DataRowCollection)c).InsertAt((System.Data.DataRow)e, g);
		}
		internal static void SetGridGuid(object c, object e)
		{
			((BaseDataGridView)c).GUID = (string)e;
		}
		internal static void SetBindingFlag(object c, bool e)
		{
			((DataGridViewSearch.SearchableGridView)c).AutoSelectRows = e;
		}
		internal static object GetGridColumns(object c)
		{
			return ((DataGridView)c).Columns;
		}
		internal static void ClearGridColumns(object c)
		{
			((DataGridViewColumnCollection)c).Clear();
		}
		internal static void LoadTableData(object c, object e, bool g)
		{
			((DataGridViewSearch.SearchableGridView)c).LoadTable((System.Data.DataTable)e, g);
		}
		internal static void RestoreGridLayout(object c)
		{
			((BaseDataGridView)c).RestoreLayout();
		}
		internal static object GetItemId(object c)
		{
			return ((ListManagement.ManagementListControl)c).ID;
		}
		internal static void HandleLocationChanged(object c, object e)
		{
			((No1GridLookup)c).BaseOnLocationChanged((EventArgs)e);
		}
		/// <summary>
		/// DesignMode is protected on Component, so it is read here from inside the class on behalf
		/// of static callers.
		/// </summary>
		internal static bool IsInDesignMode(object c)
		{
			return ((No1GridLookup)c).DesignMode;
		}
		internal static void HandleSizeChanged(object c, object e)
		{
			((No1GridLookup)c).BaseOnSizeChanged((EventArgs)e);
		}
		internal static void HandleLeave(object c, object e)
		{
			((No1GridLookup)c).BaseOnLeave((EventArgs)e);
		}
		internal static void HandleGotFocus(object c, object e)
		{
			((No1GridLookup)c).BaseOnGotFocus((EventArgs)e);
		}
		/// <summary>
		/// Focus returns false when the control cannot take focus, for example while it is hidden
		/// or disabled.
		/// </summary>
		internal static bool TryFocusControl(object c)
		{
			return ((Control)c).Focus();
		}
		internal static object GetSelectedId(object c)
		{
			return ((DataSearchDialog)c).SelectedID;
		}
		internal static object RemoveVietnameseDiacritics(object c)
		{
			return DbUtils.LoaiBoDauTiengViet((string)c);
		}
		internal static void SetFilterText(object c, object e)
		{
			((DataGridViewSearch.SearchableGridView)c).FilterText = (string)e;
		}
		internal static void ShowDropdown(object c, object e, Size preferredSize)
		{
			((DropdownControl)c).Show((Control)e, preferredSize);
		}
		internal static bool IsDropDownVisible(object c)
		{
			return ((ToolStripDropDown)c).Visible;
		}
		internal static Keys GetKeyCode(object c)
		{
			return ((KeyEventArgs)c).KeyCode;
		}
		internal static void SelectNextField(object c)
		{
			UiUtils.SelectNextControl((Control)c);
		}
		internal static void SetKeyHandled(object c, bool e)
		{
			((KeyEventArgs)c).Handled = e;
		}
		/// <summary>
		/// Setting SuppressKeyPress to true also sets Handled to true, so the KeyPress event is not
		/// raised for this key.
		/// </summary>
		internal static void SetSuppressKeyPress(object c, bool e)
		{
			((KeyEventArgs)c).SuppressKeyPress = e;
		}
		internal static void ClickButton(object c)
		{
			((IButtonControl)c).PerformClick();
		}
		/// <summary>
		/// FindForm returns null when the control is not placed on a form, so callers must check
		/// before using GetCancelButton or GetAcceptButton.
		/// </summary>
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}
		/// <summary>
		/// The flags map in order to forward, tabStopOnly, nested and wrap. The result is true only
		/// when a control was activated.
		/// </summary>
		internal static bool TrySelectNextControl(object c, object e, bool g, bool i, bool j, bool m)
		{
			return ((Control)c).SelectNextControl((Control)e, g, i, j, m);
		}
		internal static void HandleKeyDown(object c, object e)
		{
			((No1GridLookup)c).BaseOnKeyDown((KeyEventArgs)e);
		}
		internal static int GetKeyValue(object c)
		{
			return ((KeyEventArgs)c).KeyValue;
		}
		/// <summary>
		/// ToLower uses the current culture, so results can differ between machine locales.
		/// </summary>
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}
		/// <summary>
		/// An index at or past the string's length throws IndexOutOfRangeException.
		/// </summary>
		internal static char GetCharAt(object c, int e)
		{
			return ((string)c)[e];
		}
		internal static int GetItemCount(object c)
		{
			return ((BaseCollection)c).Count;
		}
		/// <summary>
		/// A band that belongs to no grid collection reports an index of -1.
		/// </summary>
		internal static int GetBandIndex(object c)
		{
			return ((DataGridViewBand)c).Index;
		}
		internal static void ClearGridSelection(object c)
		{
			((DataGridView)c).ClearSelection();
		}
		internal static object GetGridRows(object c)
		{
			return ((DataGridView)c).Rows;
		}
		internal static object GetGridRowAt(object c, int e)
		{
			return ((DataGridViewRowCollection)c)[e];
		}
		internal static void SetBandSelected(object c, bool e)
		{
			((DataGridViewBand)c).Selected = e;
		}
		internal static bool IsBandDisplayed(object c)
		{
			return ((DataGridViewBand)c).Displayed;
		}
		/// <summary>
		/// The value must be the index of an existing visible row in the grid.
		/// </summary>
		internal static void SetFirstDisplayedRowIndex(object c, int e)
		{
			((DataGridView)c).FirstDisplayedScrollingRowIndex = e;
		}
		internal static void ActivateControl(object c)
		{
			((Control)c).Select();
		}
		/// <summary>
		/// SendKeys sends to the active application and uses its own syntax, such as {TAB} or
		/// braces around special keys. Plain characters such as + or % act as modifiers rather than
		/// literal text.
		/// </summary>
		internal static void SendKeystrokes(object c)
		{
			SendKeys.Send((string)c);
		}
		internal static void HandleResize(object c, object e)
		{
			((No1GridLookup)c).BaseOnResize((EventArgs)e);
		}
		internal static object GetCancelButton(object c)
		{
			return ((Form)c).CancelButton;
		}
		internal static object GetAcceptButton(object c)
		{
			return ((Form)c).AcceptButton;
		}
		/// <summary>
		/// The form presses its CancelButton on Escape and its AcceptButton on Enter. Swapping
		/// these properties changes which control receives those keys.
		/// </summary>
		internal static void SetCancelButton(object c, object e)
		{
			((Form)c).CancelButton = (IButtonControl)e;
		}
		internal static void SetAcceptButton(object c, object e)
		{
			((Form)c).AcceptButton = (IButtonControl)e;
		}
		internal static object GetPaintGraphics(object c)
		{
			return ((PaintEventArgs)c).Graphics;
		}
		/// <summary>
		/// IsSupported is false when visual styles are off. The ComboBoxRenderer draw calls throw
		/// in that case, so the ControlPaint drawing helpers serve as the alternative path.
		/// </summary>
		internal static bool IsComboBoxRenderSupported()
		{
			return ComboBoxRenderer.IsSupported;
		}
		internal static Rectangle GetClientBounds(object c)
		{
			return ((Control)c).ClientRectangle;
		}
		internal static void DrawComboTextBox(object c, Rectangle e, ComboBoxState g)
		{
			ComboBoxRenderer.DrawTextBox((Graphics)c, e, g);
		}
		internal static void DrawComboDropButton(object c, Rectangle e, ComboBoxState g)
		{
			ComboBoxRenderer.DrawDropDownButton((Graphics)c, e, g);
		}
		internal static void DrawSunkenBorder(object c, Rectangle e)
		{
			ControlPaint.DrawBorder3D((Graphics)c, e);
		}
		internal static void DrawPushButton(object c, Rectangle e, ButtonState g)
		{
			ControlPaint.DrawButton((Graphics)c, e, g);
		}
		internal static void DrawComboArrowButton(object c, Rectangle e, ButtonState g)
		{
			ControlPaint.DrawComboButton((Graphics)c, e, g);
		}
		internal static void FillBackgroundRect(object c, object e, Rectangle g)
		{
			((Graphics)c).FillRectangle((Brush)e, g);
		}
		internal static void RaiseControlChanged(object c, object e, object g)
		{
			((No1ControlChangedHandler)c).Invoke(e, g);
		}
		internal static void ShowWarningMessage(object c)
		{
			Msg.ShowWarning((string)c);
		}
		internal static void SetControlVisible(object c, bool e)
		{
			((Control)c).Visible = e;
		}
		/// <summary>
		/// Zero means no text is selected and there is only a caret.
		/// </summary>
		internal static int GetSelectionLength(object c)
		{
			return ((TextBoxBase)c).SelectionLength;
		}
		/// <summary>
		/// Trim removes white space from both ends and does not change interior spaces.
		/// </summary>
		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}
		internal static object GetConfigDb()
		{
			return Config.Db;
		}

		/// <summary>
		/// Exposes the protected base CreateParams for GetCreateParams. It is read-only because
		/// overriding happens elsewhere in the class.
		/// </summary>
		CreateParams BaseCreateParams
		{
			get { return base.CreateParams; }
		}
		void BaseOnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
		}
		void BaseOnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
		}
		void BaseOnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
		}
		void BaseOnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
		}
		void BaseOnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
		}
		void BaseOnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}
		void BaseOnLeave(EventArgs e)
		{
			base.OnLeave(e);
		}
		void BaseOnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
		}
		/// <summary>
		/// The Base wrappers call only the UserControl implementation, so any override of these
		/// handlers in this class is skipped on this path.
		/// </summary>
		void BaseOnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}
		void BaseOnResize(EventArgs e)
		{
			base.OnResize(e);
		}
	}
}
