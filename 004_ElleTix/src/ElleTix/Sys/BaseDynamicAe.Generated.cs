/*
 * Static forwarding helpers for the add/edit form. Most take their arguments as object, cast them
 * to one concrete type (a grid, a table-description row, the database, a random generator, a
 * lookup edit), and make a single call or property read on it. They read or write no fields, so
 * they can be called in any order. A wrong argument type fails with an InvalidCastException inside
 * the helper rather than at the caller.
 */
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
		internal delegate void ControlButtonHandler(ControlButton button);

		/// <summary>
		/// NoInlining keeps each wrapper as its own call, so the JIT does not fold it into the
		/// calling method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSystemConfigValue(object c, ConfigItemType e)
		{
			// A null key passes the string cast unchanged, but a non-string key throws before the
			// config lookup runs.
			return BaseSystemConfig.GetValue((string) c, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableNoTemplate(object c)
		{
			// Casting null to the row type yields null, so a missing row surfaces as a
			// NullReferenceException on the property read.
			return ((STABLEDESCRow)c).NOTEMPLATE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstDbRow(object c, object e)
		{
			return ((ElleTix.Db.Database)c).GetFirstRow((string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridCurrentCell(object c, object e)
		{
			((DataGridView)c).CurrentCell = (DataGridViewCell)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridCurrentCell(object c)
		{
			return ((DataGridView)c).CurrentCell;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunDeferredControlAction(object c)
		{
			XlrpN6EjtdV(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int NextRandom(object c, int e, int g)
		{
			// The lower bound is inclusive and the upper exclusive, so Next(1, 4) returns 1, 2 or
			// 3; it throws ArgumentOutOfRangeException when e is greater than g.
			return ((global::System.Random) c).Next(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDecimalLessThan(decimal c, decimal e)
		{
			// Decimal comparison is by value, so 0.1m < 0.10m is false because the two are equal.
			return c < e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal FormatDecimalValue(object c, object e, bool g, bool i, int j, int m)
		{
			return FormHelpers.Calculator.nF51sNEh7H(c, e, g, i, j, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetLookupEdit(object c)
		{
			((No1LookupEdit)c).mDQWblL0TN();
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
		internal static bool IsGridReadOnly(object c)
		{
			return ((DataGridView)c).ReadOnly;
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
		internal static void InitializeArrayData(object c, RuntimeFieldHandle e)
		{
			// InitializeArray fills the array from the static data block named by the field
			// handle; the array's element type and length must match that block.
			RuntimeHelpers.InitializeArray((Array) c, e);
		}
	}
}
