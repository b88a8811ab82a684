using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Db;
using DbMapping;
using ElleTix.Utils;
using System.Data;


namespace ElleTix.Sys
{
	public partial class BaseDynamicAe : IAddEditForm, IViewOnlySupport, IGenDataSupport
	{
		public delegate void OnSetSaveButtonHandler(bool enable);
		internal delegate void ControlButtonHandler(ControlButton button);

		/// <summary>
		/// Each helper takes object and casts it to the expected type, so a wrong type throws
		/// InvalidCastException at the cast. NoInlining keeps every helper as its own call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object c)
		{
			return ConvertTo.Int(c);
		}

		/// <summary>
		/// A non-string key throws InvalidCastException, while a null key is passed on as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSystemConfigValue(object c, ConfigItemType e)
		{
			return BaseSystemConfig.GetValue((string) c, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStableGenNo(object c)
		{
			return ((STABLEDESCRow)c).GENNO;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableNoTemplate(object c)
		{
			return ((STABLEDESCRow)c).NOTEMPLATE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMappedValue(object c, object e)
		{
			return ((No1FieldMapper)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetPickerDate(object c)
		{
			return ((No1DatePicker)c).DateTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstDbRow(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetFirstRow((string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ToDate(object c)
		{
			return ConvertTo.Date(c);
		}

		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind, so a local and a UTC value with
		/// the same ticks count as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreDatesEqual(DateTime c, DateTime e)
		{
			return c == e;
		}

		/// <summary>
		/// Invoking a null handler throws NullReferenceException, so a null handler must be ruled
		/// out before this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeGenHandler(object c, object e)
		{
			((CustomGenNoHandler) c)((CustomGenNoArgs) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGenArgsHandled(object c)
		{
			return ((CustomGenNoArgs)c).Handled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGenArgsNo(object c)
		{
			return ((CustomGenNoArgs)c).No;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetMaxAutoId(object c)
		{
			return DbUtils.GetMaxAutoID((string) c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFieldMapValue(object c, object e)
		{
			((No1FieldMap) c).Value = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object c)
		{
			return ((DataGridView)c).Rows;
		}

		/// <summary>
		/// Count includes the placeholder new row when users may add rows, so a grid with 3 data
		/// rows can report 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetGridRowCount(object c)
		{
			return ((DataGridViewRowCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object c)
		{
			return ((DataGridView)c).Columns;
		}

		/// <summary>
		/// The index is the position in the column collection, not the on-screen order.
		/// DisplayIndex gives the on-screen order, and the two differ once columns are reordered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumnAt(object c, int e)
		{
			return ((DataGridViewColumnCollection)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnDisplayIndex(object c)
		{
			return ((DataGridViewColumn)c).DisplayIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRowAt(object c, int e)
		{
			return ((DataGridViewRowCollection)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object c)
		{
			return ((DataGridViewRow)c).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object c, int e)
		{
			return ((DataGridViewCellCollection)c)[e];
		}

		/// <summary>
		/// A cell in a hidden row or column throws InvalidOperationException. Null clears the
		/// current cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridCurrentCell(object c, object e)
		{
			((DataGridView)c).CurrentCell = (DataGridViewCell)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBaseCollectionCount(object c)
		{
			return ((BaseCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridCurrentCell(object c)
		{
			return ((DataGridView)c).CurrentCell;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCellReadOnly(object c)
		{
			return ((DataGridViewCell)c).ReadOnly;
		}

		/// <summary>
		/// With e true the cell's whole content is selected on entering edit mode. The result is
		/// false when the cell does not enter edit mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool BeginGridEdit(object c, bool e)
		{
			return ((DataGridView)c).BeginEdit(e);
		}

		/// <summary>
		/// This is the non-generic IEnumerator, so items come back as object and need a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrangedElementsEnumerator(object c)
		{
			return ((ArrangedElementCollection) c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlTabIndex(object c)
		{
			return ((Control)c).TabIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlTabStop(object c)
		{
			return ((Control)c).TabStop;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlEnabled(object c)
		{
			return ((Control)c).Enabled;
		}

		/// <summary>
		/// Returns false when the control cannot take focus, for example when it is hidden or
		/// disabled. Select below reports nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object c)
		{
			return ((Control)c).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectControl(object c)
		{
			((Control)c).Select();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunDeferredControlAction(object c)
		{
			XlrpN6EjtdV(c);
		}

		/// <summary>
		/// With g true the search moves forward in tab order from e, and with g false it moves
		/// backward.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextControl2(object c, object e, bool g)
		{
			return ((Control)c).GetNextControl((Control) e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNavigatorPages(object c)
		{
			return ((KryptonNavigator)c).Pages;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageCount(object c)
		{
			return ((TypedCollection<KryptonPage>) c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTabPages(object c)
		{
			return ((TabControl)c).TabPages;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTabPageCount(object c)
		{
			return ((TabControl.TabPageCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTabPageAt(object c, int e)
		{
			return ((TabControl.TabPageCollection)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMapperDataRow(object c)
		{
			return ((No1FieldMapper)c).GetDataRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshController(object c)
		{
			((AeController) c).nsr8LKt47l();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object c)
		{
			return ((Control)c).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlEditValue(object c)
		{
			return ((INo1Control) c).EditValue;
		}

		/// <summary>
		/// The lower bound e is inclusive and the upper bound g is exclusive, so (1, 4) returns 1,
		/// 2 or 3. If e equals g the result is e, and if e is greater than g it throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int NextRandom(object c, int e, int g)
		{
			return ((global::System.Random) c).Next(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNumericReadOnly(object c)
		{
			return ((No1NumericUpDown)c).ReadOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AllowsEmptyValue(object c)
		{
			return ((No1FieldMap) c).AllowEmpty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDecimalPlaces(object c)
		{
			return ((NumericUpDown)c).DecimalPlaces;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericMinimum(object c)
		{
			return ((NumericUpDown)c).Minimum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDecimalLessThan(decimal c, decimal e)
		{
			return c < e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int DecimalToInt(decimal c)
		{
			// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2. A value outside
			// the int range throws OverflowException.
			return (int) c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericMaximum(object c)
		{
			return ((NumericUpDown)c).Maximum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal FormatDecimalValue(object c, object e, bool g, bool i, int j, int m)
		{
			return FormHelpers.Calculator.nF51sNEh7H(c, e, g, i, j, m);
		}

		/// <summary>
		/// A value outside Minimum and Maximum throws ArgumentOutOfRangeException, so it must be
		/// brought into range before this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object c, decimal e)
		{
			((NumericUpDown)c).Value = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLookupReadOnly(object c)
		{
			return ((No1LookupEdit)c).ReadOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetLookupEdit(object c)
		{
			((No1LookupEdit)c).mDQWblL0TN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetGridLookup(object c)
		{
			((No1GridLookup) c).IYlKp17l36();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTextBoxReadOnly(object c)
		{
			return ((TextBoxBase)c).ReadOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeOperation(object c, object e, bool g)
		{
			return FormHelpers.Calculator.SKv1XNqDoQ(c, e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MapperAllowsEmpty(object c)
		{
			return ((GridMapper) c).AllowEmpty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMapperGridView(object c)
		{
			return ((GridMapper) c).GridView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGridReadOnly(object c)
		{
			return ((DataGridView)c).ReadOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAddToGridButton(object c)
		{
			return ((DataSearch) c).AddToGridButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SelectRandomPosition(object c)
		{
			return ((MiscDataGridView) c).SelectRandomPos();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClickButton(object c)
		{
			((Button) c).PerformClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplySearchRandom(object c, object e)
		{
			((DataSearch)c).lWjpVzU95gR((global::System.Random)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HandleKeyDown(object c, object e)
		{
			((AeController)c).mp88HWYxXU((KeyEventArgs)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanViewTable(object c)
		{
			return DbUtils.CanView((string) c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableFilterConfig(object c)
		{
			return ((STABLEDESCRow) c).FILTERCONFIG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableRefConfig(object c)
		{
			return ((STABLEDESCRow) c).REFCONFIG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedId(object c)
		{
			return ((TimKiem) c).SelectedID;
		}

		/// <summary>
		/// The array must already have the element type and length that the field's data was laid
		/// out for. The data is copied into the array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeArrayData(object c, RuntimeFieldHandle e)
		{
			RuntimeHelpers.InitializeArray((Array) c, e);
		}
	}
}
