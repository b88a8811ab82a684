using System.Data;

namespace ColumnTreeEditor
{
    internal partial class ColumnTreeView
    {
        #region private void ExportNodes(ColumnModel.ColumnNode c, DataTable e)

        private void ExportNodes(ColumnModel.ColumnNode c, DataTable e)
        {

            ColumnModel.ColumnNode i;
            foreach (Aga.Controls.Tree.Node item in c.Nodes)
            {
                i = (ColumnModel.ColumnNode)item;
                FillNodeRow(i, e, false);

                ExportNodes(i, e);
            }
        }
        #endregion

        #region private void FillNodeRow(ColumnModel.ColumnNode c, DataTable e, bool g)

        private void FillNodeRow(ColumnModel.ColumnNode c, DataTable e, bool g)
        {
            DataRow i;
            if (!GetColumnChecked(c)
                && GetStringLength(GetColumnTotal(c)) <= 0
                && GetStringLength(GetColumnDefault(c)) <= 0
                && GetStringLength(GetColumnCondition(c)) <= 0
                && GetStringLength(GetColumnAlias(c)) <= 0
                && !IsColumnValid(c)
                && !g)
            {
                return;
            }
            if (GetCollectionCount(GetTableRows(e)) == 0 && c.ColumnRow != null
                && AreStringsDifferent(GetStableDescName(LoadTableById(GetColumnStableDescId(c.ColumnRow))), PageTitle))
            {
                FillNodeRow(((Aga.Controls.Tree.TreeModel)treeModel).Nodes[0] as ColumnModel.ColumnNode, e, true);
            }
            i = (DataRow)CreateTableRow(e);
            SetRowValue(i, "CHECKED", GetColumnChecked(c));
            SetRowValue(i, "COLID", c.ColumnRow == null ? "" : GetColumnId(c.ColumnRow));
            SetRowValue(i, "TOTAL", GetColumnTotal(c));
            SetRowValue(i, "TABLEID", c.ColumnRow == null ? (g ? GetStableDescId(c.Payload) : "") : GetColumnStableDescId(c.ColumnRow));
            SetRowValue(i, "CAPTION", GetColumnCaption(c));
            if (GetNodeParent(c) is ColumnModel.ColumnNode && (GetNodeParent(c) as ColumnModel.ColumnNode).ColumnRow != null)
            {
                SetRowValue(i, "PARENTID", GetColumnId((GetNodeParent(c) as ColumnModel.ColumnNode).ColumnRow));
            }
            SetRowValue(i, "SORT", GetColumnSort(c));
            SetRowValue(i, "CONDITION", GetColumnCondition(c));
            SetRowValue(i, "NOTEMPTY", IsColumnNotEmpty(c));
            SetRowValue(i, "NOTDUPLICATE", IsColumnNotDuplicate(c));
            SetRowValue(i, "FORMULA", GetColumnFormula(c));
            SetRowValue(i, "PARAMID", GetColumnDefault(c));
            SetRowValue(i, "KHONGTAOCOT", GetDontCreateColumn(c));
            SetRowValue(i, "READONLY", IsColumnReadOnly(c));
            SetRowValue(i, "SELECTORDER", GetColumnSelectOrder(c));
            SetRowValue(i, "REPLACE", GetColumnReplace(c));
            SetRowValue(i, "ALIAS", GetColumnAlias(c));
            SetRowValue(i, "NOTEMPTY", IsColumnNotEmpty(c));
            SetRowValue(i, "NOTDUPLICATE", IsColumnNotDuplicate(c));
            SetRowValue(i, "CUSTOMFIELD", IsColumnValid(c));
            SetRowValue(i, "CUSTOMCOLTYPE", GetColumnDisplayText(c));
            AddTableRow(GetTableRows(e), i);
        }
        #endregion

        #region private void LoadNodeText(ColumnModel.ColumnNode c, bool e)

        private void LoadNodeText(ColumnModel.ColumnNode c, bool e)
        {
            if (c.Payload == null && c.ColumnRow == null)
            {
                return;
            }

            if (c.Payload != null)
            {
                LoadColumns(c, (string)GetStableDescName(c.Payload), e);
            }
            else
            {
                LoadColumns(c, (string)GetStableDescName(LoadTableById(GetColumnRefTableId(c.ColumnRow))), e);
            }
        }
        #endregion

        #region private void LoadColumns(ColumnModel.ColumnNode c, string e, bool g)

        private void LoadColumns(ColumnModel.ColumnNode c, string e, bool g)
        {
            System.Collections.Generic.Dictionary<string, DbMapping.SCOLUMNRow> i;
            if ((i = ElleTix.Sys.Config.GetColumns(e)) != null)
            {
                foreach (DbMapping.SCOLUMNRow s in i.Values)
                {
                    ColumnModel.ColumnNode j = new ColumnModel.ColumnNode((string)GetColumnRowCaption(s), (System.Drawing.Image)GetImageAt(GetImageListImages(imageList), 1));
                    c.Nodes.Add(j);
                    System.Data.DataRow[] m;
                    if ((m = (DataRow[])SelectTableRows(columnView, JoinFourStrings("COLID='", GetColumnId(s), "'", c.ColumnRow == null ? "" : JoinThreeStrings(" AND PARENTID = '", GetColumnId(c.ColumnRow), "'")))).Length == 0)
                    {
                        m = (DataRow[])SelectTableRows(columnView, JoinThreeStrings("COLID='", GetColumnId(s), "'"));
                    }
                    j.ColumnRow = s;
                    if (m.Length > 0)
                    {
                        DataRow k = m[0];
                        SetColumnChecked(j, ToBool(GetRowValue(k, "CHECKED")));
                        SetColumnCaption(j, GetRowValue(k, "CAPTION").ToString());
                        SetColumnTotal(j, GetRowValue(k, "TOTAL").ToString());
                        SetColumnSort(j, GetRowValue(k, "SORT").ToString());
                        SetColumnCondition(j, GetRowValue(k, "CONDITION").ToString());
                        SetColumnNotDuplicate(j, ToBool(GetRowValue(k, "NOTDUPLICATE")));
                        SetColumnNotEmpty(j, ToBool(GetRowValue(k, "NOTEMPTY")));
                        ApplyColumnText(j, GetRowValue(k, "PARAMID").ToString());
                        SetColumnFormula(j, GetRowValue(k, "FORMULA").ToString());
                        SetDontCreateColumn(j, ToBool(GetRowValue(k, "KHONGTAOCOT")));
                        SetColumnReadOnly(j, ToBool(GetRowValue(k, "READONLY")));
                        SetColumnSelectOrder(j, GetRowValue(k, "SELECTORDER").ToString());
                        SetColumnReplace(j, GetRowValue(k, "REPLACE").ToString());
                        SetColumnAlias(j, GetRowValue(k, "ALIAS").ToString());
                        SetColumnFlag(j, ToBool(GetRowValue(k, "CUSTOMFIELD")));
                        ApplyColumnFilter(j, GetRowValue(k, "CUSTOMCOLTYPE").ToString());
                    }
                    if (!g || m.Length <= 0 || GetStringLength(GetColumnRefTableId(s)) <= 0)
                    {
                        continue;
                    }
                    DbMapping.STABLEDESCRow r;
                    if ((r = (DbMapping.STABLEDESCRow)LoadTableById(GetColumnRefTableId(s))) != null)
                    {
                        LoadColumns(j, (string)GetStableDescName(r), true);
                    }
                }
            }
        }
        #endregion
    }
}
