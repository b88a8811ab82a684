using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.Services;

namespace App.Controls
{
    internal partial class ControlAccessors : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridCellMouseDown(object c, DataGridViewCellMouseEventArgs e)
        {
            if (GetMouseButton(e) == MouseButtons.Left)
            {
                // Clicks on a row or column header carry a negative index and do not move the
                // current cell.
                if (GetCellMouseColumnIndex(e) < 0 || GetCellMouseRowIndex(e) < 0)
                    return;
                SetGridCurrentCell(this.dataGrid, GetRowCellAt(GetRowCells(GetGridRowAt(GetGridRows(this.dataGrid), GetCellMouseRowIndex(e))), GetCellMouseColumnIndex(e)));
            }
            else if (GetCellMouseColumnIndex(e) < 0)
            {
                this.cellText = "";
            }
            else
            {
                this.cellText = GetColumnHeaderText(GetGridColumnAt(GetGridColumns(this.dataGrid), GetCellMouseColumnIndex(e)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridDataError(object c, DataGridViewDataErrorEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridCopyRowsOnKeyDown(object c, KeyEventArgs e)
        {
            // Acts only on C pressed with Alt held. Any other key returns before anything is
            // built.
            if (GetKeyCode(e) != Keys.C || !IsAltKeyPressed(e))
                return;
            DataGridView dataGridView = c as DataGridView;
            StringBuilder sb = new StringBuilder();
            // Every header and every cell value is followed by a tab, so each copied line ends
            // with a trailing tab.
            for (int columnIndex = 0; columnIndex < GetBaseCollectionCount(GetGridColumns(dataGridView)); ++columnIndex)
                AppendToBuilder(sb, ConcatStrings(GetColumnHeaderText(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)), "\t"));
            AppendLineToBuilder(sb);
            IEnumerator enumerator = (IEnumerator)GetEnumeratorObject(GetGridRows(dataGridView));
            try
            {
                while (MoveEnumeratorNext(enumerator))
                {
                    DataGridViewRow dataGridViewRow = (DataGridViewRow)GetEnumeratorCurrent(enumerator);
                    for (int columnIndex = 0; columnIndex < GetBaseCollectionCount(GetGridColumns(dataGridView)); ++columnIndex)
                    {
                        object obj = GetCellFormattedValue(GetRowCellAt(GetRowCells(dataGridViewRow), columnIndex));
                        // A null formatted value is copied as an empty field, so the columns stay
                        // aligned.
                        string text = obj == null ? "" : obj.ToString();
                        AppendToBuilder(sb, ConcatStrings(text, "\t"));
                    }
                    AppendLineToBuilder(sb);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            CopyTextToClipboard(sb.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataGridDrawRowNumbers(object c, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGridView = c as DataGridView;
            if (!IsRowHeadersVisible(dataGridView))
                return;
            string str = (GetRowPostPaintIndex(e) + 1).ToString();
            // Pads with leading zeros to the digit count of the row total, so with 120 rows the
            // fifth row shows "005".
            while (GetStringLength(str) < GetStringLength(GetGridRowCount(dataGridView).ToString()))
                str = (string)ConcatStrings("0", str);
            SizeF sizeF = MeasureTextSize(GetRowPostPaintGraphics(e), str, GetControlFont(dataGridView));
            // The header only ever widens: it grows to the text width plus 20 pixels and is never
            // narrowed back.
            if (GetRowHeadersWidth(dataGridView) < (int)(sizeF.Width + 20f))
                SetRowHeadersWidth(dataGridView, (int)(sizeF.Width + 20f));
            Brush brush = (Brush)GetControlTextBrush();
            // Draws 15 pixels in from the header's left edge and centres the text vertically in
            // the row.
            DrawTextString(GetRowPostPaintGraphics(e), str, GetControlFont(dataGridView), brush, GetRowPostPaintBounds(e).Location.X + 15, GetRowPostPaintBounds(e).Location.Y + (GetRowPostPaintBounds(e).Height - sizeF.Height) / 2f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteSqlScript(object c)
        {
            DateTime now = GetCurrentDateTime();
            AppendOutput((string)ConcatStrings(now.ToString("dd/MM/yyyy HH:mm tt"), " execute a sql command."), false);
            // Batches are separated by "GO;" and empty pieces are dropped, so a trailing separator
            // adds no empty batch.
            string[] strArray1 = (string[])SplitText(c.ToString(), new string[1]
            {
                "GO;"
            }, StringSplitOptions.RemoveEmptyEntries);
            for (int index1 = 0; index1 < strArray1.Length; ++index1)
            {
                string str = strArray1[index1];
                // Each batch has its own try, so a failing batch logs its error and the remaining
                // batches still run.
                try
                {
                    AppendOutput((string)ConcatThreeStrings("Thực thi sql: ", GetNewLine(), str), false);
                    DataSet dataSet1 = (DataSet)GetDataset2(this.connection, str.ToString());
                    AppendOutput("Hoàn thành", false);
                    if (dataSet1 != null && CountItems(GetTables(dataSet1)) > 0)
                    {
                        int index2 = 1;
                        IEnumerator enumerator = (IEnumerator)EnumerateItems(GetTables(dataSet1));
                        try
                        {
                            while (MoveEnumeratorNext(enumerator))
                            {
                                DataTable dt = (DataTable)GetEnumeratorCurrent(enumerator);
                                // Tab numbers start at 1, and the total table count is passed with
                                // each table.
                                AddResultTab(dt, index2, CountItems(GetTables(dataSet1)));
                                ++index2;
                            }
                        }
                        finally
                        {
                            IDisposable disposable = enumerator as IDisposable;
                            if (disposable != null)
                                DisposeObject(disposable);
                        }
                        InvokeOnControl(this, new MethodInvoker(ResetTabSelection));
                    }
                }
                catch (Exception ex)
                {
                    AppendOutput((string)GetErrorMessage(ex), true);
                }
            }
            // Re-enabled once after every batch has been attempted, whether or not any failed.
            SetControlsEnabled(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartBackupClick(object c, EventArgs e)
        {
            AppendOutput("", false);
            // Controls stay disabled until the backup thread re-enables them at its end.
            SetControlsEnabled(false);
            Thread thread1 = new Thread(new ThreadStart(RunDatabaseBackup));
            StartThread(thread1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RunDatabaseBackup()
        {
            try
            {
                string path1 = (string)ConcatStrings(GetStartupPath(), "\\BackupData\\");
                if (!DirectoryExists(path1))
                    EnsureDirectory(path1);
                // Uses hyphens in the date and time because slashes and colons cannot appear in a
                // Windows file name. Two backups in the same minute get the same name.
                string serverPath = (string)ConcatStrings("BK ", GetCurrentDateTime().ToString("dd-MM-yyyy HH-mm"));
                FbBackup fbBackup = new FbBackup();
                SetServiceConnectionString(fbBackup, GetConnectionString(this.connection));
                ((List<FbBackupFile>)GetBackupFiles(fbBackup)).Add(new FbBackupFile((string)ConcatStrings(path1, serverPath), new int?(2048)));
                SetBackupVerbose(fbBackup, true);
                SetBackupOptions(fbBackup, FbBackupFlags.IgnoreLimbo);
                RunBackup(fbBackup);
                AppendOutput((string)ConcatFourStrings("Quá trình sao lưu cơ sở dữ liệu đã hoàn tất --> \"", path1, serverPath, "\""), false);
            }
            catch (Exception ex)
            {
                AppendOutput((string)GetErrorMessage(ex), true);
            }
            // Reached after success and after a caught failure alike, so the controls are never
            // left disabled.
            SetControlsEnabled(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleDataLoaded(object c, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshOnF5KeyDown(object c, KeyEventArgs e)
        {
            // Only F5 reacts, and it does so through a click on enableCheckBox.
            if (GetKeyCode(e) != Keys.F5)
                return;
            ClickItem(this.enableCheckBox);
        }
    }
}
