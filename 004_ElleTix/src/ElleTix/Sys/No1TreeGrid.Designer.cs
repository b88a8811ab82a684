using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Reflection.Emit;
using System.Management;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ElleTix.Utils;
namespace ElleTix.Sys
{
    public partial class No1TreeGrid : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {
        private void PopulateTree()
        {
            int imageIndex;
            if (!isBound)
            {
                return;
            }

            imageIndex = GetAllImageIndex();
            if (HasOwnImageList(tvMain))
            {
                AddImage(GetImages(GetImageList(tvMain.tvMain)), GetImageAt(GetImages(GetSharedImageList()), imageIndex));
                imageIndex = GetImageCount(GetImages(GetImageList(tvMain.tvMain))) - 1;
            }
            allNode = new System.Windows.Forms.TreeNode("Tất cả", imageIndex, imageIndex);
            SetNodeTag(allNode, TreeCustomNodePosition.Top);
            InsertNode(GetNodes(tvMain.tvMain), 0, allNode);

            imageIndex = GetUnsetImageIndex();
            if (HasOwnImageList(tvMain))
            {
                AddImage(GetImages(GetImageList(tvMain.tvMain)), GetImageAt(GetImages(GetSharedImageList()), imageIndex));
                imageIndex = GetImageCount(GetImages(GetImageList(tvMain.tvMain))) - 1;
            }
            unsetNode = new System.Windows.Forms.TreeNode("Chưa thiết lập", imageIndex, imageIndex);
            SetNodeTag(unsetNode, TreeCustomNodePosition.Top);
            InsertNode(GetNodes(tvMain.tvMain), 1, unsetNode);

            imageIndex = GetTrashImageIndex();
            if (HasOwnImageList(tvMain))
            {
                AddImage(GetImages(GetImageList(tvMain.tvMain)), GetImageAt(GetImages(GetSharedImageList()), imageIndex));
                imageIndex = GetImageCount(GetImages(GetImageList(tvMain.tvMain))) - 1;
            }
            trashNode = new System.Windows.Forms.TreeNode("Thùng rác", imageIndex, imageIndex);
            SetNodeTag(trashNode, TreeCustomNodePosition.Bottom);
            AddNode(GetNodes(tvMain.tvMain), trashNode);
        }

        private void OnTreeMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (GetMouseButton(e) != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }

            System.Windows.Forms.TreeNode node = (System.Windows.Forms.TreeNode)GetNodeAt(tvMain.tvMain, PointToTreeClient(tvMain.tvMain, GetMousePosition()));
            if (node != null)
            {
                SelectTreeNode(tvMain, node);
            }

            if (IsReadOnlyTree(tvMain))
            {
                ShowMenu(tvMain.mnuReadOnly, GetMousePosition());
            }
            else
            {
                ShowMenu(tvMain.mnuMain, GetMousePosition());
            }
        }

        private void RefreshComboColumns(object sender, System.EventArgs e)
        {
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetBaseEnumerator(GetColumns(GetGridView(grMain)));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    System.Windows.Forms.DataGridViewColumn dataGridViewColumn = (System.Windows.Forms.DataGridViewColumn)GetCurrentItem(enumerator);
                    No1GridColumn no1GridColumn = GetColumnTag(dataGridViewColumn) as No1GridColumn;
                    if (GetColumnType(no1GridColumn) != GridColumnType.ComboMenu)
                    {
                        continue;
                    }
                    if (!AreStringsEqual(GetColumnSource(no1GridColumn).ToString(), filterValue.ToString()))
                    {
                        continue;
                    }
                    if (dataGridViewColumn is DataGridViewComboMenuColumn)
                    {
                        ClearDropDownItems(dataGridViewColumn as DataGridViewComboMenuColumn);
                    }
                    InvalidateGridView(GetGridView(grMain));
                    return;
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private string CollectNodeValues(System.Windows.Forms.TreeNode parent)
        {
            string text = "";
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetNodeEnumerator(GetChildNodes(parent));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetCurrentItem(enumerator);
                    TreeItemType treeItemType = GetItemType(tvMain, treeNode);
                    if (treeItemType == TreeItemType.Data)
                    {
                        if (GetStringLength(text) > 0)
                        {
                            text = (string)ConcatTwo(text, ",");
                        }
                        text = (string)ConcatFour(text, "'", GetNodeValue(tvMain, treeNode), "'");
                    }

                    string childValues = CollectNodeValues(treeNode);
                    if (GetStringLength(childValues) > 0)
                    {
                        if (GetStringLength(text) > 0)
                        {
                            text = (string)ConcatTwo(text, ",");
                        }
                        text = (string)ConcatTwo(text, childValues);
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return text;
        }

        private void OnRefreshClicked(object sender, System.EventArgs e)
        {
            OnTreeSelectionChanged(null, null);
        }

        private void OnTreeReloaded(object sender, System.EventArgs e)
        {
            ReloadTree(tvMain);
        }

        private void OnCollapseAllClicked(object sender, System.EventArgs e)
        {
            CollapseAll(tvMain, false);
        }

        private void OnExpandAllClicked(object sender, System.EventArgs e)
        {
            ExpandAll(tvMain, false);
        }

        private void OnGridRefresh(object sender, System.EventArgs e)
        {
            RefreshGrid(grMain);
        }

        private void OnTimerRestart(object sender, System.EventArgs e)
        {
            SetTimerEnabled(refreshTimer, false);
            SetTimerEnabled(refreshTimer, true);
        }

        private void OnSearchKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (GetKeyCode(e) != System.Windows.Forms.Keys.F3)
            {
                return;
            }
            FocusSearchBox(FilterTextBox);
            SelectSearchText(FilterTextBox);
            ActivateSearchBox(FilterTextBox);
        }

        private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int rowIndex;
            if (GetKeyCode(e) == System.Windows.Forms.Keys.Up)
            {
                try
                {
                    SetHandled(e, true);
                    if (GetSelectedCount(GetSelectedRows(GetGridView(grMain))) <= 0
                        || GetRowIndex(GetRowAt(GetSelectedRows(GetGridView(grMain)), 0)) <= 0)
                    {
                        return;
                    }
                    rowIndex = GetRowIndex(GetRowAt(GetSelectedRows(GetGridView(grMain)), 0)) - 1;
                    ClearGridSelection(GetGridView(grMain));
                    SetRowSelected(GetRow(GetRows(GetGridView(grMain)), rowIndex), true);
                    SetCurrentCell(GetGridView(grMain), GetCellAt(GetCells(GetRow(GetRows(GetGridView(grMain)), rowIndex)), 0));
                }
                catch
                {
                }
                return;
            }

            if (GetKeyCode(e) == System.Windows.Forms.Keys.Down)
            {
                try
                {
                    SetHandled(e, true);
                    if (GetSelectedCount(GetSelectedRows(GetGridView(grMain))) <= 0
                        || GetRowIndex(GetRowAt(GetSelectedRows(GetGridView(grMain)), 0)) >= GetRowCount(GetRows(GetGridView(grMain))) - 1)
                    {
                        return;
                    }
                    rowIndex = GetRowIndex(GetRowAt(GetSelectedRows(GetGridView(grMain)), 0)) + 1;
                    ClearGridSelection(GetGridView(grMain));
                    SetRowSelected(GetRow(GetRows(GetGridView(grMain)), rowIndex), true);
                    SetCurrentCell(GetGridView(grMain), GetCellAt(GetCells(GetRow(GetRows(GetGridView(grMain)), rowIndex)), 0));
                }
                catch
                {
                }
                return;
            }

            if (GetKeyCode(e) == System.Windows.Forms.Keys.Delete)
            {
                return;
            }

            ForwardGridKeyDown(grMain, sender, e);
        }

        private void OnTreeRefreshed(object sender, System.EventArgs e)
        {
            RefreshTree(tvMain);
        }

        private void OnSearchTextChanged(object sender, System.EventArgs e)
        {
            SetTimerEnabled(refreshTimer, false);
            if (GetStringLength(GetText(FilterTextBox)) == 0)
            {
                ApplyFilter(grMain, "");
            }
            else
            {
                ApplyFilter(grMain, GetText(FilterTextBox));
            }
        }

        private void OnGridDataLoaded(object sender, System.EventArgs e)
        {
            UpdateGrid(grMain);
        }

        private void OnTimerTick(object sender, System.EventArgs e)
        {
            SetTimerEnabled(refreshTimer, false);
            SetTimerEnabled(refreshTimer, true);
        }

        private void OnNoopEvent(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void AddTotalBandChanged(System.EventHandler value)
        {
            totalBandChanged = (System.EventHandler)CombineHandlers(totalBandChanged, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void RemoveTotalBandChanged(System.EventHandler value)
        {
            totalBandChanged = (System.EventHandler)RemoveHandlers(totalBandChanged, value);
        }

        private void OnTotalBandUpdated(object sender, System.EventArgs e)
        {
            ShowTotalBand(!GetChecked(tsbTong));
            if (totalBandChanged == null)
            {
                return;
            }
            InvokeHandler(totalBandChanged, sender, e);
        }
    }
}
