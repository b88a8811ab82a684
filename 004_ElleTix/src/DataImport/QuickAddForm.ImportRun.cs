/*
 * Runs the grid import on a worker thread and keeps every control change on the UI thread.
 * OnImportClick ends grid editing, disables loadedState and cancelButton, shows the dirtyMarker
 * status and a zeroed closeConfirmation bar, hides browseButton, and then starts a thread on
 * RunImport. RunImport calls ValidateGridData and, only if that passes, IsPasteAllowed, then hands
 * the outcome to SetRunningState, which restores the controls. SetRunningState, UpdateStatus,
 * UpdateProgress, SelectEditor, SetRowValue and ImportBatch each re-invoke themselves through a
 * delegate when called off the UI thread, so worker code can call them directly.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace DataImport
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnImportClick(object sender, EventArgs e)
        {
            // When EndGridEdit returns false, nothing is disabled and no thread starts, so the
            // user stays in the grid.
            if (!EndGridEdit(dataSource))
            {
                return;
            }
            // These controls stay disabled until SetRunningState re-enables them after RunImport
            // ends.
            SetControlEnabled(loadedState, false);
            SetControlEnabled(cancelButton, false);
            SetProgressBarValue(closeConfirmation, 0);
            SetControlText(dirtyMarker, "Bắt đầu thêm dữ liệu...");
            SetControlVisible(dirtyMarker, true);
            SetControlVisible(closeConfirmation, true);
            SetControlVisible(browseButton, false);
            Thread thread = new Thread(new ThreadStart(RunImport));
            StartThread(thread);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRunningState(bool succeeded)
        {
            // The early return after the delegate call keeps the calling thread from touching
            // controls itself; the delegate re-enters this method on the UI thread with the same
            // flag.
            if (GetInvokeRequired(this))
            {
                InvokeControlDelegate(this, new OkCallback(SetRunningState), new object[] { succeeded });
                return;
            }
            InvalidateControl(dataSource);
            SetControlEnabled(loadedState, true);
            SetControlEnabled(cancelButton, true);
            SetProgressBarValue(closeConfirmation, 0);
            SetControlVisible(dirtyMarker, false);
            SetControlVisible(closeConfirmation, false);
            SetControlVisible(browseButton, true);
            // Only a success sets OK; a failure leaves DialogResult unchanged.
            if (succeeded)
            {
                SetDialogResult(this, DialogResult.OK);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatus(string status)
        {
            if (GetInvokeRequired(this))
            {
                InvokeControlDelegate(this, new StatusCallback(UpdateStatus), new object[] { status });
                return;
            }
            SetControlText(dirtyMarker, status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProgress(int value)
        {
            if (GetInvokeRequired(this))
            {
                InvokeControlDelegate(this, new IndexCallback(UpdateProgress), new object[] { value });
                return;
            }
            // Values outside 0 to 100 are ignored rather than clamped, so 150 leaves the bar at
            // its previous value.
            if (value >= 0 && value <= 100)
            {
                SetProgressBarValue(closeConfirmation, value);
            }
        }

        /// <summary>Selects the editor of the given field on the UI thread; the check calls it from the worker.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectEditor(int index)
        {
            if (GetInvokeRequired(this))
            {
                InvokeControlDelegate(this, new IndexCallback(SelectEditor), new object[] { index });
                return;
            }
            controls[index].Select();
        }

        /// <summary>Sets a value of a grid row on the UI thread: the row is bound to the grid, which redraws as it changes.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRowValue(DataRow row, string column, object value)
        {
            if (GetInvokeRequired(this))
            {
                InvokeControlDelegate(this, new RowValueCallback(SetRowValue), new object[] { row, column, value });
                return;
            }
            row[column] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunImport()
        {
            bool succeeded;
            try
            {
                // The short-circuit means IsPasteAllowed never runs on data that failed
                // validation.
                succeeded = ValidateGridData();
                if (succeeded)
                {
                    succeeded = IsPasteAllowed();
                }
            }
            catch (Exception ex)
            {
                // A failed check or write (e.g. a value too long for its column) is shown and the
                // window stays open with its rows; left unhandled on this thread it ended the program.
                ShowErrorMessage(GetExceptionMessage(ex));
                succeeded = false;
            }
            // Every path, including the exception path, reaches SetRunningState, so the controls
            // disabled by OnImportClick are restored after each run.
            if (succeeded)
            {
                SetRunningState(true);
            }
            else
            {
                SetRunningState(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportBatch(int rowIndex)
        {
            // The empty catch discards any exception raised here, including the delegate call, so
            // moving to a row never stops the caller.
            try
            {
                if (GetInvokeRequired(this))
                {
                    InvokeControlDelegate(this, new ImportBatchHandler(ImportBatch), new object[] { rowIndex });
                    return;
                }
                // The row at rowIndex becomes the only selected row and is scrolled into view. The
                // loop makes its first visible cell current: with columns 0 and 1 hidden, column 2
                // is chosen. If no cell is visible, the current cell is left as it was.
                ClearGridSelection(dataSource);
                SetBandSelected(GetRowAt(GetGridRows(dataSource), rowIndex), true);
                SetGridFirstDisplayedRowIndex(dataSource, rowIndex);
                for (int index = 0; index < GetBaseCollectionCount(GetGridColumns(dataSource)); index++)
                {
                    if (GetCellVisible(GetCellAt(GetRowCells(GetRowAt(GetGridRows(dataSource), rowIndex)), index)))
                    {
                        SetGridCurrentCell(dataSource, GetCellAt(GetRowCells(GetRowAt(GetGridRows(dataSource), rowIndex)), index));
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
