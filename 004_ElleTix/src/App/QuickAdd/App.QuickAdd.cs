/*
 * Runs the import on a background thread while the form stays responsive. The click handler
 * commits any grid edit, locks the inputs, shows status text and a progress bar, then starts
 * ImportWorker. The worker checks the data and then saves it, and every outcome ends in
 * SetImportState, which restores the controls and sets DialogResult.OK only on success. Each
 * helper that touches a control checks IsInvokeRequired and, if needed, calls itself again on the
 * UI thread through a matching delegate, so the worker can call it directly.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace App.QuickAdd
{
	internal partial class QuickAddForm : ElleTix.Sys.No1Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void StartImportClick(object sender, EventArgs e)
		{
			// If the pending grid edit cannot be committed, nothing is disabled and no thread
			// starts.
			if (!EndGridEdit(dataSource))
			{
				return;
			}
			// These stay disabled until SetImportState turns them back on, so a second import
			// cannot start while one runs.
			SetControlEnabled(sessionData, false);
			SetControlEnabled(browseButton, false);
			SetProgressBarValue(closingState, 0);
			SetText(headerCache, "Bắt đầu thêm dữ liệu...");
			SetControlVisible(headerCache, true);
			SetControlVisible(closingState, true);
			SetControlVisible(columnMap, false);
			// The worker reaches controls only through the invoking helpers in this class.
			Thread thread = new Thread(new ThreadStart(ImportWorker));
			StartThread(thread);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImportState(bool success)
		{
			// Called from the worker, so it re-posts itself with the same flag and the control
			// changes below run on the UI thread.
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new SuccessCallback(SetImportState), new object[1] { success });
				return;
			}
			// Redraws the grid, whose bound rows may have been changed during the import.
			InvalidateControl(dataSource);
			SetControlEnabled(sessionData, true);
			SetControlEnabled(browseButton, true);
			SetProgressBarValue(closingState, 0);
			SetControlVisible(headerCache, false);
			SetControlVisible(closingState, false);
			SetControlVisible(columnMap, true);
			// On failure the dialog result is left alone, so the window stays open with its rows.
			if (success)
			{
				SetFormDialogResult(this, DialogResult.OK);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AppendStatus(string text)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new StatusCallback(AppendStatus), new object[1] { text });
				return;
			}
			SetText(headerCache, text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateProgress(int value)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new PositionCallback(UpdateProgress), new object[1] { value });
				return;
			}
			// Values outside 0 to 100 are dropped; for example, 150 leaves the bar at its previous
			// value.
			if (value >= 0 && value <= 100)
			{
				SetProgressBarValue(closingState, value);
			}
		}

		/// <summary>Selects the editor of the given field on the UI thread; the check calls it from the worker.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectEditor(int index)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new IndexCallback(SelectEditor), new object[1] { index });
				return;
			}
			SelectControl(controls[index]);
		}

		/// <summary>Sets a value of a grid row on the UI thread: the row is bound to the grid, which redraws as it changes.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetRowValue(System.Data.DataRow row, string column, object value)
		{
			if (IsInvokeRequired(this))
			{
				InvokeControl(this, new RowValueCallback(SetRowValue), new object[3] { row, column, value });
				return;
			}
			SetDataRowValue(row, column, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ImportWorker()
		{
			try
			{
				if (!ValidateData())
				{
					SetImportState(false);
					return;
				}
				if (SaveAll())
				{
					SetImportState(true);
				}
				else
				{
					SetImportState(false);
				}
			}
			catch (Exception ex)
			{
				// A failed check or write (e.g. a value too long for its column) is shown and the
				// window stays open with its rows; left unhandled on this thread it ended the program.
				ShowErrorMessage(ex.Message);
				// Controls are restored after an exception as well as after a normal failure.
				SetImportState(false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ImportRows(int rowIndex)
		{
			try
			{
				if (IsInvokeRequired(this))
				{
					InvokeControl(this, new IndexCallback(ImportRows), new object[1] { rowIndex });
					return;
				}
				ClearGridSelection(dataSource);
				// Selects only this row and scrolls it to the top. It then makes the row's first
				// visible cell current; for example, if column 0 is hidden and column 1 is shown,
				// column 1's cell becomes current.
				SetBandSelected(GetGridRowAt(GetGridRows(dataSource), rowIndex), true);
				SetFirstDisplayedRowIndex(dataSource, rowIndex);
				for (int column = 0; column < GetBaseCollectionCount(GetGridColumns(dataSource)); column++)
				{
					if (IsCellVisible(GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataSource), rowIndex)), column)))
					{
						SetCurrentCell(dataSource, GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataSource), rowIndex)), column));
						break;
					}
				}
			}
			catch
			{
			}
		}
	}
}
