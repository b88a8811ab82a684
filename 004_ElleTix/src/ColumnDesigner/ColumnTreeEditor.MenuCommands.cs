/*
 * Context-menu and helper handlers for the column tree editor. Most handlers get the selected tree
 * node, turn it into a ColumnNode through GetSelectedNode and GetNodeTag, and then act on it:
 * copying an id into ColumnDefinitions, applying or clearing its expression, building a key name
 * for the clipboard, or editing its condition. PasteSelectedValue applies whatever
 * ColumnDefinitions currently holds, such as the value stored by RefreshSelectedValue. Other
 * handlers add, remove or clear top-level model nodes, and move the byte[] EditValue to or from
 * the clipboard.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aga.Controls.Tree;
using App.Conditions;
using ElleTix.Sys;
using ReportColumns;

namespace ColumnDesigner
{
	internal partial class ColumnTreeEditor : UserControl, INo1Control
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshSelectedValue(object sender, EventArgs e)
		{
			// Each selection handler returns early when nothing is selected, so a menu click with
			// no selection does nothing.
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			ColumnNode node = GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode;
			// A node with a referenced column stores that column's id, and any other node stores
			// the table id from its UserData.
			if (node.ReferencedColumn != null)
			{
				ColumnDefinitions = GetColumnId(node.ReferencedColumn);
			}
			else
			{
				ColumnDefinitions = GetTableId(node.UserData);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetSelection(object sender, EventArgs e)
		{
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			ColumnNode node = GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode;
			// Applying an empty expression clears the node's expression.
			ApplyExpression(node, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PasteSelectedValue(object sender, EventArgs e)
		{
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			ColumnNode node = GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode;
			ApplyExpression(node, ColumnDefinitions);
			// The selected node is refreshed after the change so the tree shows the pasted value.
			RefreshTreeView(SelectedNode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfirmClearNodes(object sender, EventArgs e)
		{
			// Clearing runs only when the user answers Yes, and any other answer leaves the tree
			// as it is.
			if (ShowYesNoPrompt("Bạn có muốn thực hiện xóa bảng gốc không?") != DialogResult.Yes)
			{
				return;
			}
			ClearNodes(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildKeyCommand(object sender, EventArgs e)
		{
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			ColumnNode node = GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode;
			// True only when parent, grandparent and great-grandparent are all non-null, meaning
			// the node sits at least three levels below something.
			bool hasAncestors = GetParentNode(node) != null
				&& GetParentNode(GetParentNode(node)) != null
				&& GetParentNode(GetParentNode(GetParentNode(node))) != null;
			string text;
			if (hasAncestors)
			{
				ColumnNode parent = GetParentNode(node) as ColumnNode;
				object prefix;
				if (parent.ReferencedColumn != null)
				{
					// When the parent references a column, the prefix is the name of the table
					// that column points to, followed by "_".
					prefix = ConcatTwo(GetTableName(FindTableById(GetRefTableId(parent.ReferencedColumn))), "_");
				}
				else
				{
					prefix = ConcatTwo(GetTableName(parent.UserData), "_");
				}
				text = (string)prefix;
				object suffix;
				if (node.ReferencedColumn != null)
				{
					suffix = GetColumnName(node.ReferencedColumn);
				}
				else
				{
					// Without a referenced column the suffix is the table name plus "ID". For
					// example, parent table "Customer" and node table "Order" give
					// "Customer_OrderID".
					suffix = ConcatTwo(GetTableName(node.UserData), "ID");
				}
				text = (string)ConcatTwo(text, suffix);
			}
			else
			{
				object value;
				if (node.ReferencedColumn != null)
				{
					value = GetColumnName(node.ReferencedColumn);
				}
				else
				{
					value = ConcatTwo(GetTableName(node.UserData), "ID");
				}
				text = (string)value;
			}
			// Clipboard errors are swallowed so the command never throws back to the menu.
			try
			{
				CopyTextToClipboard(text);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddCustomFieldNode(object sender, EventArgs e)
		{
			// A null model triggers RebuildImageList before the root's child count is checked.
			if (TreeModel == null)
			{
				RebuildImageList();
			}
			// A custom field is refused with a warning until the root has at least one node.
			if (GetChildCount(((Node)GetModelRoot(TreeModel)).Nodes) == 0)
			{
				ShowWarningMessage("Mời bạn thêm bảng gốc trước");
				return;
			}
			// The new field uses the first image in imageList, starts checked and is appended at
			// the top level.
			ColumnNode node = new ColumnNode("[Custom Field]", (Image)GetImageAt(GetImages(imageList), 0));
			SetCheckedState(node, true);
			((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.Add((Node)node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveSelectedNode(object sender, EventArgs e)
		{
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			// Removal goes ahead only when ValidateColumn accepts the node, and it removes the
			// node from the model's top-level Nodes.
			if (!ValidateColumn(GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode))
			{
				return;
			}
			((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.Remove((Node)(GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRowDraw(object sender, TreeViewRowDrawEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InputRandomData()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBackColor(Color color)
		{
			SetControlBackColor(this, color);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyEditValue(object sender, EventArgs e)
		{
			CopyDataToClipboard(EditValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadEditValueFromResource(object sender, EventArgs e)
		{
			// Only clipboard content returned as byte[] is used, and a null result leaves
			// EditValue unchanged.
			object data = GetDataFromObject(GetClipboardData(), ResolveType(typeof(byte[]).TypeHandle));
			if (data == null)
			{
				return;
			}
			EditValue = data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowAddDialog(object sender, EventArgs e)
		{
			if (GetSelectedNode(SelectedNode) == null)
			{
				return;
			}
			ColumnNode node = GetNodeTag(GetSelectedNode(SelectedNode)) as ColumnNode;
			// The dialog opens with the node's current condition, which is written back only when
			// the dialog returns OK.
			ConditionForm form = new ConditionForm((string)GetCondition2(node));
			if (ShowFormDialog(form) != DialogResult.OK)
			{
				return;
			}
			SetCondition(node, GetCondition(form));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadViewFromEditValue(object sender, EventArgs e)
		{
			try
			{
				// EditValue is read as bytes into a ViewLoader with no grid, and its text goes to
				// the clipboard. Any failure, such as a non-byte[] value, is ignored.
				ViewLoader loader = new ViewLoader((byte[])EditValue, (MiscDataGridView)null, false, false);
				CopyTextToClipboard(GetViewText(loader, null));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetReadOnly()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetReadOnly()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only during explicit disposal and when it exists, while
			// base.Dispose always runs.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}
	}
}
