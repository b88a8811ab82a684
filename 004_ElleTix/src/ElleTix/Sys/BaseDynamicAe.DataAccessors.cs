/*
 * Collects static adapters that take loosely typed object arguments, cast each one to a concrete
 * type (data rows, field mappers, grid views and their collections, navigators, tab controls,
 * numeric and lookup editors, search controls) and forward to a single member or library call. No
 * state is held here. Each result depends only on the arguments, apart from the calls that read
 * system configuration or database helpers. Callers chain the adapters: they take a grid's Rows,
 * then one row, then its Cells, then one cell, and pass that cell to SetCurrentCell. Because of
 * this, each object passed on must be exactly the type the next adapter casts to, or the cast
 * throws InvalidCastException.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Utils;
using ElleTix.Db.Base;
using ElleTix.Sys.Ts;
using ElleTix.Sys.Base;
using ElleTix.Designer;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Tts;
using ElleTix.Sys.Model;
using System.Management;
using FastReport;
using ElleTix.Model;
using me.meldaro.Elletix;
using System.Data;
using System.ComponentModel;
using ElleTix.Sys.Ctrl;
using me.meldaro.Elletix.FixJrc;

namespace ElleTix.Sys
{
    public partial class BaseDynamicAe : IAddEditForm, IViewOnlySupport, IGenDataSupport
    {
        /// <summary>
        /// Callback that receives a single flag, passed as enable.
        /// </summary>
        public delegate void OnSetSaveButtonHandler(bool enable);

        /// <summary>
        /// Callback that receives the ControlButton being acted on.
        /// </summary>
        internal delegate void ControlButtonAction(ControlButton button);

        /// <summary>
        /// NoInlining stops the JIT from inlining the adapter, so every call keeps its own frame;
        /// each adapter below follows the same cast-then-forward pattern. The argument goes
        /// unchanged to ConvertTo.Decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object c)
        {
            return ConvertTo.Decimal(c);
        }

        /// <summary>
        /// Returns the static BaseSystemConfig.AllConfigs as an object. No caching or copying
        /// happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllSystemConfigs()
        {
            return BaseSystemConfig.AllConfigs;
        }

        /// <summary>
        /// Casts c to DataTable and e to a filter expression string and returns the DataRow[] from
        /// Select. When no rows match, the result is an empty array rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectDataTableRows(object c, object e)
        {
            return ((DataTable)c).Select((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object c)
        {
            return ConvertTo.Int(c);
        }

        /// <summary>
        /// The key is cast to string and passed along with the item type to
        /// BaseSystemConfig.GetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigValue(object c, ConfigItemType e)
        {
            return BaseSystemConfig.GetValue((string)c, e);
        }

        /// <summary>
        /// Reads GENNO from the row. A null c passes the cast and then throws
        /// NullReferenceException on the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableGenNo(object c)
        {
            return ((STABLEDESCRow)c).GENNO;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNoTemplate(object c)
        {
            return ((STABLEDESCRow)c).NOTEMPLATE;
        }

        /// <summary>
        /// Uses the mapper's indexer with e as the key, so the lookup rules are those of
        /// No1FieldMapper.
        /// </summary>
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

        /// <summary>
        /// The second argument must be a string. Both arguments go unchanged to
        /// Database.GetFirstRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstDatabaseRow(object c, object e)
        {
            return ((Database)c).GetFirstRow((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDate(object c)
        {
            return ConvertTo.Date(c);
        }

        /// <summary>
        /// DateTime equality compares Ticks only and ignores Kind. A UTC value and a Local value
        /// with the same ticks therefore count as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreDatesEqual(DateTime c, DateTime e)
        {
            return c == e;
        }

        /// <summary>
        /// Calls the handler synchronously with the args. Afterwards, IsGenArgsHandled and
        /// GetGenArgsNo read back whatever the handler set on that same args object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeGenHandler(object c, object e)
        {
            ((CustomGenNoHandler)c).Invoke((CustomGenNoArgs)e);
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

        /// <summary>
        /// Returns a long from DbUtils.GetMaxAutoID, with the argument cast to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetMaxAutoId(object c)
        {
            return DbUtils.GetMaxAutoID((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldMapValue(object c, object e)
        {
            ((No1FieldMap)c).Value = e;
        }

        /// <summary>
        /// Returns the grid's DataGridViewRowCollection, which is the object GetGridRowCount and
        /// GetGridRowAt expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object c)
        {
            return ((DataGridViewRowCollection)c).Count;
        }

        /// <summary>
        /// Returns the DataGridViewColumnCollection that GetGridColumnAt indexes into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        /// <summary>
        /// The int indexer throws ArgumentOutOfRangeException when e is outside 0..Count-1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object c, int e)
        {
            return ((DataGridViewColumnCollection)c)[e];
        }

        /// <summary>
        /// DisplayIndex is the on-screen position, which can differ from the collection index. For
        /// example, if the column at index 0 of three is dragged to the end, its DisplayIndex
        /// becomes 2 while its index stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnDisplayIndex(object c)
        {
            return ((DataGridViewColumn)c).DisplayIndex;
        }

        /// <summary>
        /// Index access into the row collection. An out-of-range e throws
        /// ArgumentOutOfRangeException.
        /// </summary>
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

        /// <summary>
        /// Takes a cell from a row's DataGridViewCellCollection by column index. Use the collection
        /// index here, not DisplayIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int e)
        {
            return ((DataGridViewCellCollection)c)[e];
        }

        /// <summary>
        /// A null e passes the cast, and setting CurrentCell to null clears the grid's current
        /// cell. A cell from another grid is rejected by the setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object c, object e)
        {
            ((DataGridView)c).CurrentCell = (DataGridViewCell)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBaseCollectionCount(object c)
        {
            return ((BaseCollection)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object c)
        {
            return ((DataGridView)c).CurrentCell;
        }

        /// <summary>
        /// Reports the cell's effective ReadOnly. That value also reflects its row, its column or
        /// the whole grid being read-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellReadOnly(object c)
        {
            return ((DataGridViewCell)c).ReadOnly;
        }

        /// <summary>
        /// With e true, the cell's content is selected on entering edit. The result says whether
        /// edit mode was entered, so false means the cell stayed out of edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BeginGridEdit(object c, bool e)
        {
            return ((DataGridView)c).BeginEdit(e);
        }

        /// <summary>
        /// Returns a non-generic IEnumerator over the layout collection, so callers must cast each
        /// Current themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrangedElementsEnumerator(object c)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();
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
        /// Focus returns false when the control cannot take focus, for example when it is hidden or
        /// disabled. SelectControl activates the control without reporting success.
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

        /// <summary>
        /// Passes c straight to BCmJ6y4QNUn and adds nothing of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardControlCall(object c)
        {
            BCmJ6y4QNUn(c);
        }

        /// <summary>
        /// Searches c's children in tab order starting after e, going forward when g is true. The
        /// result is null when no further control exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextControl2(object c, object e, bool g)
        {
            return ((Control)c).GetNextControl((Control)e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigatorPages(object c)
        {
            return ((KryptonNavigator)c).Pages;
        }

        /// <summary>
        /// Counts Krypton pages through the toolkit's TypedCollection. This takes the Pages object
        /// from GetNavigatorPages, not a TabControl collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageCount(object c)
        {
            return ((ComponentFactory.Krypton.Toolkit.TypedCollection<KryptonPage>)c).Count;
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

        /// <summary>
        /// Indexes TabControl.TabPageCollection. An out-of-range e throws
        /// ArgumentOutOfRangeException.
        /// </summary>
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

        /// <summary>
        /// Calls UWZ1oS71Nx on the controller and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshController(object c)
        {
            ((AeController)c).UWZ1oS71Nx();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object c)
        {
            return ((Control)c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlEditValue(object c)
        {
            return ((INo1Control)c).EditValue;
        }

        /// <summary>
        /// Random.Next returns a value from e up to but not including g. For example, Next(1, 6)
        /// yields 1 to 5. When e equals g it returns e, and when e is greater than g it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRandomNumber(object c, int e, int g)
        {
            return ((Random)c).Next(e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumericReadOnly(object c)
        {
            return ((No1NumericUpDown)c).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AllowsEmptyValue(object c)
        {
            return ((No1FieldMap)c).AllowEmpty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDecimalPlaces(object c)
        {
            return ((System.Windows.Forms.NumericUpDown)c).DecimalPlaces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericMinimum(object c)
        {
            return ((System.Windows.Forms.NumericUpDown)c).Minimum;
        }

        /// <summary>
        /// Strict comparison, so equal values give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLessThan(decimal c, decimal e)
        {
            return c < e;
        }

        /// <summary>
        /// The decimal-to-int cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2. Values
        /// outside int's range throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DecimalToInt(decimal c)
        {
            return (int)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericMaximum(object c)
        {
            return ((System.Windows.Forms.NumericUpDown)c).Maximum;
        }

        /// <summary>
        /// All six arguments go unchanged to DisplayContext.GenerateRandomNumber, and its decimal
        /// is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ComputeDecimalValue(object c, object e, bool g, bool i, int j, int m)
        {
            return ValueHelpers.DisplayContext.GenerateRandomNumber(c, e, g, i, j, m);
        }

        /// <summary>
        /// The NumericUpDown Value setter throws ArgumentOutOfRangeException outside
        /// Minimum..Maximum. Any value passed here must already lie within the bounds that
        /// GetNumericMinimum and GetNumericMaximum return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object c, decimal e)
        {
            ((System.Windows.Forms.NumericUpDown)c).Value = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLookupReadOnly(object c)
        {
            return ((No1LookupEdit)c).ReadOnly;
        }

        /// <summary>
        /// Calls N7n7BM6lTv on the lookup editor with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLookupSelection(object c)
        {
            ((No1LookupEdit)c).N7n7BM6lTv();
        }

        /// <summary>
        /// Calls TE9FJTD5K0 on the grid lookup with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetGridLookup(object c)
        {
            ((No1GridLookup)c).TE9FJTD5K0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextBoxReadOnly(object c)
        {
            return ((TextBoxBase)c).ReadOnly;
        }

        /// <summary>
        /// The three arguments go unchanged to DisplayContext.GenerateRandomValue, and its object
        /// result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeGridValue(object c, object e, bool g)
        {
            return ValueHelpers.DisplayContext.GenerateRandomValue(c, e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGridMapperEmptyAllowed(object c)
        {
            return ((GridMapper)c).AllowEmpty;
        }

        /// <summary>
        /// Returns the GridMapper's GridView. IsGridViewReadOnly then reads ReadOnly from it as a
        /// DataGridView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapperGridView(object c)
        {
            return ((GridMapper)c).GridView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGridViewReadOnly(object c)
        {
            return ((DataGridView)c).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddToGridButton(object c)
        {
            return ((DataSearch)c).AddToGridButton;
        }

        /// <summary>
        /// Returns the bool result of SelectRandomPos on the MiscDataGridView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectRandomGridPosition(object c)
        {
            return ((MiscDataGridView)c).SelectRandomPos();
        }

        /// <summary>
        /// PerformClick raises Click as if the user clicked, but WinForms skips it when the button
        /// cannot be selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object c)
        {
            ((Button)c).PerformClick();
        }

        /// <summary>
        /// Passes the caller's Random instance to AsQJ1MDiVct, so the caller controls seeding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchWithRandom(object c, object e)
        {
            ((DataSearch)c).AsQJ1MDiVct((Random)e);
        }

        /// <summary>
        /// e must be a KeyEventArgs. It is handed to U6J130Sm5K on the controller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleControllerKeyDown(object c, object e)
        {
            ((AeController)c).U6J130Sm5K((KeyEventArgs)e);
        }

        /// <summary>
        /// The name is cast to string, and DbUtils.CanView decides the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanViewName(object c)
        {
            return DbUtils.CanView((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterConfig(object c)
        {
            return ((STABLEDESCRow)c).FILTERCONFIG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRefConfig(object c)
        {
            return ((STABLEDESCRow)c).REFCONFIG;
        }

        /// <summary>
        /// Returns SelectedID from a TimKiem instance as an object, so callers convert it as
        /// needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedId(object c)
        {
            return ((TimKiem)c).SelectedID;
        }

        /// <summary>
        /// Fills the array from the static data that the field handle identifies. The array's
        /// element type and length must match that data, or the runtime throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArrayFromHandle(object c, RuntimeFieldHandle e)
        {
            RuntimeHelpers.InitializeArray((Array)c, e);
        }
    }
}
