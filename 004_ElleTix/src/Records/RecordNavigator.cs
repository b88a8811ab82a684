/*
 * Finds a neighbouring record with status 30 in the table named by the table descriptor, walking
 * by creation time. When the menu's location type is 30, the search is also limited to the menu's
 * LOAI value. CanNavigate runs the query and stores the found ID, and Navigate only returns that
 * stored ID, so CanNavigate must run first with the same arguments. Deletion reports no support
 * and refresh does nothing. New records get the menu's LOAI under the same location-type
 * condition.
 */
using System;
using System.Runtime.CompilerServices;
using DbMapping;
using ElleTix.Sys;

namespace Records
{
	internal partial class RecordNavigator : IManagement
	{
		private object _tableDesc;

		private object _menu;

		private object _foundId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecordNavigator(STABLEDESCRow tableDesc, SMENURow menu)
		{
			// Starts empty so Navigate returns an empty string until CanNavigate finds a record.
			this._foundId = "";
			this._tableDesc = tableDesc;
			this._menu = menu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoDelete(string id)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanNavigate(NavigationMode op, string id)
		{
			// With a non-empty ID, the query compares TIMECREATED with that record's creation
			// time, using < for BACK and > for any other mode. Single quotes in the ID are doubled
			// so it stays inside the SQL literal. With an empty ID, no time filter is added.
			string text = (string)RecordNavigator.BuildQuery("SELECT FIRST 1 ID FROM ", RecordNavigator.GetTableName(this._tableDesc), " WHERE STATUS = 30 ", (RecordNavigator.GetLength(id) > 0) ? RecordNavigator.ConcatParts(new string[]
			{
				" AND TIMECREATED ",
				(op == NavigationMode.BACK) ? " < " : " > ",
				"(SELECT TIMECREATED FROM ",
				(string)RecordNavigator.GetTableName(this._tableDesc),
				" WHERE ID = '",
				id.Replace("'", "''"),
				"')"
			}) : "");
			bool flag = RecordNavigator.GetLocationType(this._menu) != 30;
			if (!flag)
			{
				text = (string)RecordNavigator.ConcatThree(text, " AND LOAI = ", RecordNavigator.GetKind(this._menu).ToString());
			}
			// Moving forward from an ID sorts ascending, so the first row is the next later
			// record. BACK, or an empty ID, sorts descending, giving the nearest earlier record or
			// the newest one.
			text = (string)RecordNavigator.ConcatTwo(text, (op != NavigationMode.BACK && RecordNavigator.GetLength(id) > 0) ? " ORDER BY TIMECREATED ASC" : " ORDER BY TIMECREATED DESC");
			this._foundId = RecordNavigator.GetFirstField(ElleTix.Sys.Config.Database, text);
			// True only when the query returned a non-empty ID.
			bool result = RecordNavigator.GetLength(this._foundId) > 0;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Navigate(NavigationMode op, string id)
		{
			return (string)this._foundId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteSupport()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCurrentID()
		{
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshRecord(string id, bool value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitNewRecord(object obj)
		{
			bool flag = RecordNavigator.GetLocationType(this._menu) != 30;
			if (flag)
			{
				return;
			}
			// Presets the form's LOAI field so a new record matches the kind this navigator
			// filters on.
			RecordNavigator.SetFormValue(obj as IAddEditForm, "LOAI", RecordNavigator.GetKind(this._menu));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableName(object obj)
		{
			return ((STABLEDESCRow)obj).NAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object obj)
		{
			return ((string)obj).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatParts(object a0)
		{
			return string.Concat((string[])a0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildQuery(object a0, object a1, object a2, object a3)
		{
			return string.Concat((string)a0, (string)a1, (string)a2, (string)a3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLocationType(object obj)
		{
			return ((SMENURow)obj).LOCTHEOLOAI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetKind(object obj)
		{
			return ((SMENURow)obj).LOAI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object a0, object a1, object a2)
		{
			return string.Concat((string)a0, (string)a1, (string)a2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object a0, object a1)
		{
			return string.Concat((string)a0, (string)a1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstField(object obj, object a1)
		{
			return ((ElleTix.Db.Database)obj).GetFirstFieldString((string)a1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormValue(object obj, object a1, object a2)
		{
			((IAddEditForm)obj).SetValue((string)a1, a2);
		}
	}
}
