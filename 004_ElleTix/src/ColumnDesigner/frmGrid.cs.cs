/*
 * Turns a tree of column nodes into rows of a DataTable, and rebuilds that tree from table column
 * metadata plus saved rows. WalkNodes visits the nodes depth-first and hands each one to
 * FillColumnRow. LoadTableColumns picks the table to read, and LoadColumnNodes adds one child per
 * column, copying in settings from matching rows in dataView and, if asked, descending into
 * referenced tables.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Aga.Controls.Tree;
using DbMapping;
using ReportColumns;

namespace ColumnDesigner
{
	internal partial class ColumnTreeEditor : System.Windows.Forms.UserControl, ElleTix.Sys.INo1Control
	{
		/// <summary>
		/// Pre-order traversal: each child's row is written before its descendants' rows, so a
		/// parent's row always comes before its children's rows in the table.
		/// </summary>
		void WalkNodes(ColumnNode parent, DataTable table)
		{
			ColumnNode child;
			IEnumerator<Node> enumerator = parent.Nodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					child = (ColumnNode)enumerator.Current;
					FillColumnRow(child, table, false);
					WalkNodes(child, table);
				}
			}
			finally
			{
				if (enumerator != null)
					enumerator.Dispose();
			}
		}

		void FillColumnRow(ColumnNode node, DataTable table, bool isRoot)
		{
			DataRow row;
			// A non-root node is dropped only when it is unchecked, has no total, computed value,
			// condition or alias, and ValidateColumn returns false; any one setting keeps it.
			if (!IsColumnChecked(node)
				&& GetStringLength(GetTotal(node)) <= 0
				&& GetStringLength(GetComputedValue(node)) <= 0
				&& GetStringLength(GetCondition2(node)) <= 0
				&& GetStringLength(GetAlias(node)) <= 0
				&& !ValidateColumn(node)
				&& !isRoot)
				return;
			// Before the first row is written, if the node's column belongs to a table whose name
			// differs from Title, the tree's first top-level node is written as root, so it leads
			// the table and bypasses the skip test.
			if (table.Rows.Count == 0 && node.ReferencedColumn != null
				&& AreStringsDifferent(GetTableName(FindTableById(GetColumnTableId(node.ReferencedColumn))), Title))
				FillColumnRow(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes[0] as ColumnNode, table, true);
			row = table.NewRow();
			row["CHECKED"] = IsColumnChecked(node);
			row["COLID"] = node.ReferencedColumn == null ? "" : GetColumnId(node.ReferencedColumn);
			row["TOTAL"] = GetTotal(node);
			// A column node stores its own table id; a root without a column stores the id of its
			// UserData table; any other node stores an empty string.
			row["TABLEID"] = node.ReferencedColumn == null ? (isRoot ? GetTableId(node.UserData) : "") : GetColumnTableId(node.ReferencedColumn);
			row["CAPTION"] = GetCaption(node);
			// PARENTID is assigned only under a parent that has a column, otherwise the row keeps
			// the column's default value.
			if (node.Parent is ColumnNode && (node.Parent as ColumnNode).ReferencedColumn != null)
				row["PARENTID"] = GetColumnId((node.Parent as ColumnNode).ReferencedColumn);
			row["SORT"] = GetSort(node);
			row["CONDITION"] = GetCondition2(node);
			row["NOTEMPTY"] = IsNotEmpty(node);
			row["NOTDUPLICATE"] = IsNotDuplicate(node);
			row["FORMULA"] = GetFormula(node);
			row["PARAMID"] = GetComputedValue(node);
			row["KHONGTAOCOT"] = GetSkipColumnCreation(node);
			row["READONLY"] = IsReadOnly(node);
			row["SELECTORDER"] = GetSelectOrder(node);
			row["REPLACE"] = GetReplace(node);
			row["ALIAS"] = GetAlias(node);
			row["NOTEMPTY"] = IsNotEmpty(node);
			row["NOTDUPLICATE"] = IsNotDuplicate(node);
			row["CUSTOMFIELD"] = ValidateColumn(node);
			row["CUSTOMCOLTYPE"] = GetFormattedValue(node);
			table.Rows.Add(row);
		}

		void LoadTableColumns(ColumnNode node, bool recursive)
		{
			if (node.UserData != null)
				LoadColumnNodes(node, (string)GetTableName(node.UserData), recursive);
			else if (node.ReferencedColumn != null)
				LoadColumnNodes(node, (string)GetTableName(FindTableById(GetRefTableId(node.ReferencedColumn))), recursive);
		}

		void LoadColumnNodes(ColumnNode parent, string tableName, bool recursive)
		{
			Dictionary<string, SCOLUMNRow> columns = ElleTix.Sys.Config.GetColumns(tableName);
			if (columns == null)
				return;
			foreach (SCOLUMNRow column in columns.Values)
			{
				ColumnNode child = new ColumnNode((string)GetColumnCaption(column), (Image)GetImageAt(GetImages(imageList), 1));
				parent.Nodes.Add(child);
				// Prefers a row matching both the column and this parent's column, so one column
				// reached through different parents keeps separate settings, e.g. COLID='X' AND
				// PARENTID = 'P'; the next lines fall back to COLID alone.
				DataRow[] rows = (DataRow[])SelectRows(dataView, "COLID='" + GetColumnId(column) + "'"
					+ (parent.ReferencedColumn == null ? "" : " AND PARENTID = '" + GetColumnId(parent.ReferencedColumn) + "'"));
				if (rows.Length == 0)
					rows = (DataRow[])SelectRows(dataView, "COLID='" + GetColumnId(column) + "'");
				// Set even when no saved row matches, so the child keeps its column identity with
				// default settings.
				child.ReferencedColumn = column;
				if (rows.Length <= 0)
					continue;
				DataRow row = rows[0];
				SetColumnChecked(child, ToBool(row["CHECKED"]));
				SetCaption(child, row["CAPTION"].ToString());
				SetTotal(child, row["TOTAL"].ToString());
				SetSort(child, row["SORT"].ToString());
				SetCondition(child, row["CONDITION"].ToString());
				SetNotDuplicate(child, ToBool(row["NOTDUPLICATE"]));
				SetNotEmpty(child, ToBool(row["NOTEMPTY"]));
				ApplyExpression(child, row["PARAMID"].ToString());
				SetFormula(child, row["FORMULA"].ToString());
				SetDontCreateColumn(child, ToBool(row["KHONGTAOCOT"]));
				SetReadOnly2(child, ToBool(row["READONLY"]));
				SetSelectOrder(child, row["SELECTORDER"].ToString());
				SetReplace(child, row["REPLACE"].ToString());
				SetAlias(child, row["ALIAS"].ToString());
				SetCheckedState(child, ToBool(row["CUSTOMFIELD"]));
				RemoveCondition(child, row["CUSTOMCOLTYPE"].ToString());
				// Descends only for columns that reference another table; an unknown table id
				// stops the descent for that child.
				if (recursive && GetStringLength(GetRefTableId(column)) > 0)
				{
					STABLEDESCRow refTable = (STABLEDESCRow)FindTableById(GetRefTableId(column));
					if (refTable != null)
						LoadColumnNodes(child, (string)GetTableName(refTable), true);
				}
			}
		}
	}
}
