using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch category list: the rows of a tree table as TSGrid tiles, each child after its parent
	/// and indented by its depth, with optional "all", "not set" and recycle-bin tiles around them.
	/// SelectedID is the tapped category's ID, and "" for those three tiles.
	/// </summary>
	public class TsTree : TSGrid
	{
		private const string NODE_ALL = "ALL";
		private const string NODE_NOTSET = "NOTSET";
		private const string NODE_RECYCLE = "RECYCLE";
		private object table = null;
		private bool showAllNode = false;
		private bool showEmptyNode = false;
		private bool showRecycleNode = false;
		private DataTable dtNodes;

		public TsTree()
		{
			TSGridColumn col = new TSGridColumn();
			col.DataField = "NAME";
			Columns.Add(col);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(null)]
		public object Table
		{
			get { return table; }
			set { table = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool ShowAllNode
		{
			get { return showAllNode; }
			set { showAllNode = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool ShowEmptyNode
		{
			get { return showEmptyNode; }
			set { showEmptyNode = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool ShowRecycleNode
		{
			get { return showRecycleNode; }
			set { showRecycleNode = value; }
		}

		/// <summary>
		/// Reads the table's live rows again; the selection is cleared.
		/// </summary>
		public void LoadData()
		{
			dtNodes = new DataTable("Data");
			dtNodes.Columns.Add("ID", typeof(string));
			dtNodes.Columns.Add("NAME", typeof(string));
			dtNodes.Columns.Add("NODE", typeof(string));
			if (showAllNode) dtNodes.Rows.Add("", "TẤT CẢ", NODE_ALL);
			if (table != null && table.ToString().Length > 0)
			{
				// Tree tables keep their SORTORDER; the plain lists have none and go by name.
				var desc = Config.GetTableDesc(table.ToString());
				bool byName = desc == null || desc.TABLETYPE != (int)TABLE_TYPE.TREE;
				UiUtils.LoadToControl(this, table.ToString(), false, byName, new UiUtils.OnUpdateControlHandler(AddNode), null, false);
			}
			if (showEmptyNode) dtNodes.Rows.Add("", "CHƯA PHÂN LOẠI", NODE_NOTSET);
			if (showRecycleNode) dtNodes.Rows.Add("", "THÙNG RÁC", NODE_RECYCLE);
			DataSource = dtNodes;
		}

		private object AddNode(Control c, object parent, int level, DataRow r)
		{
			dtNodes.Rows.Add(ConvertTo.String(r["ID"]), new string(' ', 4 * level) + ConvertTo.String(r["NAME"]), "");
			return r;
		}

		private bool IsInNode(string node)
		{
			return SelectedRow != null && SelectedRow.Table.Columns["NODE"] != null && ConvertTo.String(SelectedRow["NODE"]) == node;
		}

		public bool IsInAll()
		{
			return IsInNode(NODE_ALL);
		}

		public bool IsInNotSet()
		{
			return IsInNode(NODE_NOTSET);
		}

		public bool IsInRecyle()
		{
			return IsInNode(NODE_RECYCLE);
		}
	}
}
