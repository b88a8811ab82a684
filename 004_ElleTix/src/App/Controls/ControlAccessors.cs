using System;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using ComponentFactory.Krypton.Navigator;
using GridFilter;
using Config = global::ElleTix.Sys.Config;
using Database = global::ElleTix.Db.Database;
using SqlQueryHelper = global::ElleTix.Sys.GUI.SqlQueryHelper;

namespace App.Controls
{
	internal partial class ControlAccessors : UserControl
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ControlAccessors(int level)
		{
			RunStartupTask();
			cachedValue = null;
			tyqpko3exif = false;
			isBusy = false;
			cellText = "";
			extraSlot40 = "";
			uoohQaKdxkE7JvcjTVJB(this);
			InitializeComponent();
			// Without a configured database, the constructor stops here. The connection and query
			// helper then stay unset.
			if (Config.DbAccess == null)
				return;
			connection = CopyDatabase(Config.DbAccess);
			TryConnectDatabase(connection);
			SetToolItemText(extraSlot09, ConcatStrings(GetToolItemText(extraSlot09), GetDatabaseName(Config.DbAccess)));
			SetToolItemText(extraSlot08, ConcatStrings(GetToolItemText(extraSlot08), GetServerName(Config.DbAccess)));
			SetToolItemVisible(extraSlot22, level > 1);
			SetToolButtonChecked(extraSlot18, Database.WriteLogFile);
			SetToolItemVisible(extraSlot34, level >= 3);
			SetToolItemVisible(allowEditing, level >= 3);
			SetToolItemVisible(SBepkTDOf1p, level >= 3);
			if (level == 4)
			{
				SetToolItemImage(extraSlot34, GetPrimaryResource());
				SetToolItemImage(allowEditing, GetSecondaryResource());
				tyqpko3exif = true;
			}
			vE4pkO8FXLP = new SqlQueryHelper((FastColoredTextBox)TyxpkRolixQ, (Database)connection, (ImageList)extraSlot21);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetQueryText(string text)
		{
			SetControlVisible(extraSlot05, false);
			SetControlVisible(extraSlot07, false);
			SetControlText(TyxpkRolixQ, text);
			isBusy = true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetControlsEnabled(bool enabled)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new FlagChangedHandler(SetControlsEnabled), new object[] { enabled });
				return;
			}
			SetToolItemEnabled(enableCheckBox, enabled);
			SetToolItemEnabled(extraSlot11, enabled);
			// This item is shown only while the controls are disabled.
			SetToolItemVisible(extraSlot12, !enabled);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RunQueryClick(object sender, EventArgs e)
		{
			if (vE4pkO8FXLP == null)
				return;
			SetSelectedTab(dXypkEPviva, extraSlot03);
			// Every tab except the last is removed, counting down so indexes stay valid. The last
			// tab stays and result tabs are inserted in front of it.
			int tabIndex = GetTabPageCount(GetTabPages(dXypkEPviva)) - 2;
			while (tabIndex >= 0)
			{
				RemoveTabPageAt(GetTabPages(dXypkEPviva), tabIndex);
				tabIndex--;
			}
			SetControlsEnabled(false);
			AppendOutput("", false);
			Thread worker = new Thread(new ParameterizedThreadStart(ExecuteSqlScript));
			object text;
			// A non-empty selection runs instead of the whole editor text.
			if (GetStringLength(GetSelectedEditorText(TyxpkRolixQ)) > 0)
				text = GetSelectedEditorText(TyxpkRolixQ);
			else
				text = GetControlText(TyxpkRolixQ);
			string query = (string)text;
			// A single word with no space may be a bare table name. If the helper's check accepts
			// it, it becomes "SELECT * FROM name". Otherwise a trailing "ID" is dropped and the
			// check is retried, so "OrderID" becomes "Order". If neither form is accepted, the
			// text runs unchanged.
			if (!StringContains(query, " "))
			{
				if (CheckStringValue(((SqlQueryHelper)vE4pkO8FXLP).TableNames, query))
				{
					query = (string)ConcatStrings("SELECT * FROM ", query);
				}
				else if (StringEndsWith(query, "ID") && GetStringLength(query) > 2)
				{
					query = (string)GetSubstring(query, 0, GetStringLength(query) - 2);
					if (CheckStringValue(((SqlQueryHelper)vE4pkO8FXLP).TableNames, query))
						query = (string)ConcatStrings("SELECT * FROM ", query);
				}
			}
			StartThread(worker, query);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AppendOutput(string message, bool isError)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new AppendOutputDelegate(AppendOutput), new object[] { message, isError });
				return;
			}
			// An empty message clears the output. The background colour always reflects the latest
			// call.
			if (GetStringLength(message) != 0)
				SetControlText(extraSlot04, ConcatThreeStrings(GetControlText(extraSlot04), message, GetNewLine()));
			else
				SetControlText(extraSlot04, "");
			SetControlBackColor(extraSlot04, isError ? GetRedColor() : GetWhiteColor());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddResultTab(DataTable table, int index, int rowCount)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new AddResultTabDelegate(AddResultTab), new object[] { table, index, rowCount });
				return;
			}
			TabPage page = new TabPage((string)ConcatStrings("Table ", index.ToString()));
			// Inserting at count minus one keeps the permanent last tab at the end.
			InsertTabPage(GetTabPages(dXypkEPviva), GetTabPageCount(GetTabPages(dXypkEPviva)) - 1, page);
			DataGridView grid = new DataGridView();
			// Full-row selection applies only once SetQueryText has been called.
			if (isBusy)
				SetGridSelectionMode(grid, DataGridViewSelectionMode.FullRowSelect);
			SetGridAllowUserToAddRows(grid, false);
			SetGridAllowUserToDeleteRows(grid, false);
			SetGridReadOnly(grid, true);
			AddGridDataErrorHandler(grid, new DataGridViewDataErrorEventHandler(DataGridDataError));
			SetGridBackgroundColor(grid, GetWhiteColor());
			SetGridBorderStyle(grid, BorderStyle.Fixed3D);
			SetGridReadOnly(grid, true);
			SetGridAllowUserToResizeRows(grid, false);
			AddGridRowPostPaintHandler(grid, new DataGridViewRowPostPaintEventHandler(DataGridDrawRowNumbers));
			AddKeyDownHandler(grid, new KeyEventHandler(DataGridCopyRowsOnKeyDown));
			AddChildControl(GetChildControls(page), grid);
			SetControlDock(grid, DockStyle.Fill);
			SetGridDataSource(grid, table);
			SetCellStyleNullValue(GetGridDefaultCellStyle(grid), null);
			AddKeyDownHandler(grid, new KeyEventHandler(OnGridKeyDown));
			SetControlContextMenuStrip(grid, extraSlot24);
			// Only the most recent grid is tracked, so the G key and the filter dialog always act
			// on the last result tab.
			dataGrid = grid;
			AddGridCellMouseDownHandler(grid, new DataGridViewCellMouseEventHandler(DataGridCellMouseDown));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			if (GetKeyCode(e) != Keys.G)
				return;
			// The key handler is attached to every grid, but it acts only when the tracked grid
			// has focus.
			if (!IsControlFocused(dataGrid))
				return;
			GridFilterForm filterForm = new GridFilterForm((DataGridView)dataGrid);
			SetFormOwner(filterForm, FindControlForm(this));
			AddFormClosedHandler(filterForm, new FormClosedEventHandler(OnTabClosed));
			ShowControl(filterForm);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTabClosed(object sender, FormClosedEventArgs e)
		{
			// Columns are matched by header text. With no current cell, each match only scrolls
			// into view and the loop goes on, so the last match wins. With a current cell, the
			// first match moves selection to that column in the same row. No match leaves the grid
			// unchanged.
			for (int column = 0; column < GetBaseCollectionCount(GetGridColumns(dataGrid)); column++)
			{
				if (!StringEquals(GetColumnHeaderText(GetGridColumnAt(GetGridColumns(dataGrid), column)), (sender as GridFilterForm).SelectedCellText))
					continue;
				if (GetCurrentCell(dataGrid) == null)
				{
					SetGridFirstDisplayedColumnIndex(dataGrid, column);
					continue;
				}
				SetGridCurrentCell(dataGrid, GetRowCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGrid), GetCellRowIndex(GetCurrentCell(dataGrid)))), column));
				return;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TryWriteLog(string text)
		{
			// Clipboard failures are ignored.
			try
			{
				CopyTextToClipboard(text);
			}
			catch (global::System.Exception)
			{
			}
		}
	}
}
