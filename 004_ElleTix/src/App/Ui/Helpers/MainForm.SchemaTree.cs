/*
 * Builds the main form's schema tree and turns clicks on it into editor pages and dialogs.
 * PopulateSchemaTree fills the second top-level node with table descriptions and the third with
 * forms, storing each record's id as the node name. OnTreeNodeMouseClick matches the clicked
 * node's name, or its parent's name for table and form children, against fixed keys and opens the
 * matching page. OpenPage hosts a control in a new navigator page. When asked to reuse a page, it
 * instead reselects an existing page whose text equals the title.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using ElleTix.Sys;
using ElleTix.PluginHelper;

namespace App.Ui.Helpers
{
    internal partial class MainForm : ElleTix.Sys.No1Form
	{
		private void PopulateSchemaTree()
		{
			// The tables branch is filled before the forms branch. Each branch goes under its own
			// root node.
			LoadTableNodes();
			LoadFormNodes();
		}

		private void LoadFormNodes()
		{
            // Forms come back sorted by name, and each one is appended, so the nodes appear in
            // alphabetical order.
            var formTable = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.Database, "SELECT ID, NAME FROM SFORM ORDER BY NAME");
			foreach (DataRow item in formTable.Rows)
			{
				AddFormNode(item);
			}
		}

        private void AddFormNode(DataRow row)
        {
            // The forms root is looked up by position 2 for every row, so the tree must already
            // hold its top-level nodes before loading.
            TreeNode formsNode = (TreeNode)GetTreeNodeAt(GetTreeViewNodes(treeView), 2);
            SFORMRow formRow = new SFORMRow(row);
            // Image index 10 is used for both the normal and the selected state of every form
            // node.
            TreeNode treeNode = new TreeNode((string)GetRowName(formRow), 10, 10);
            // The node name carries the form id. A click on the node later passes that id back
            // into SFORMRow to open the designer.
            SetTreeNodeName(treeNode, GetRowId(formRow));
            AddTreeNode(GetChildNodes(formsNode), treeNode);
        }

		private void LoadTableNodes()
		{
			DataTable tableDescTable = null;
			TreeNode tablesNode = (TreeNode)GetTreeNodeAt(GetTreeViewNodes(treeView), 1);

			// Only rows whose system flag is null or 0 are listed, plus the row named SUSER when
			// its flag is 30. Rows are ordered by name.
			tableDescTable = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.Database, "SELECT ID, TABLETYPE, DESCRIPTION FROM STABLEDESC WHERE ISSYSTEM IS NULL OR ISSYSTEM = 0 OR (ISSYSTEM = 30 AND NAME = 'SUSER') ORDER BY NAME");
			foreach (DataRow item in tableDescTable.Rows)
			{
				AddTableNode(item, tablesNode);
			}
			// The tables branch is expanded once all of its children are added.
			ExpandAllNodes(tablesNode);
		}

		private void AddTableNode(DataRow row, TreeNode parentNode)
		{
			// A null parent falls back to the tables root at position 1.
			if (parentNode == null)
			{
				parentNode = (TreeNode)GetTreeNodeAt(GetTreeViewNodes(treeView), 1);
			}
			STABLEDESCRow tableRow = new STABLEDESCRow(row);
			ElleTix.Sys.TABLE_TYPE tableType = (ElleTix.Sys.TABLE_TYPE)GetTableType(tableRow);
			// The switch turns the table type into an image index, for example GRID gives 8 and
			// SYSTEM gives 4. Any type not listed keeps index 0.
			int num = 0;
			switch (tableType)
			{
			case ElleTix.Sys.TABLE_TYPE.GRID:
				num = 8;
				break;
			case ElleTix.Sys.TABLE_TYPE.MASTER:
				num = 9;
				break;
			case ElleTix.Sys.TABLE_TYPE.DETAIL:
				num = 5;
				break;
			case ElleTix.Sys.TABLE_TYPE.TREE:
				num = 6;
				break;
			case ElleTix.Sys.TABLE_TYPE.VIEW:
				num = 7;
				break;
			case ElleTix.Sys.TABLE_TYPE.SYSTEM:
				num = 4;
				break;
			}
			TreeNode treeNode = new TreeNode((string)GetTableDescription(tableRow), num, num);
			// The node name carries the table id, and OpenTableDesign receives this node when it
			// is clicked.
			SetTreeNodeName(treeNode, GetTableId(tableRow));
			AddTreeNode(GetChildNodes(parentNode), treeNode);
		}

		private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ElleTix.Sys.FieldFormat fieldFormat = null;
			ValueHelpers.DisplayContext displayContext = null;
			SystemTesting systemTesting = null;
			No1TreeTable customTableTree = null;
			// A click that hits no node is ignored.
			if (GetClickedNode(e) == null)
			{
				return;
			}
            // Keys are tested in a fixed order and each branch returns. The first match wins, so a
            // node named with one of these keys opens that page even when it sits under the Table
            // or Form roots.
            if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "SQLQuery"))
            {
                OpenDataPage();
                return;
            }
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Menu"))
			{
				OpenPage("Menu", new MenuToolbar.ToolbarMenuEditor(), true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Role"))
			{
				OpenPage("Quyền", new SFunctionManagement.FunctionManagerControl(), true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Config"))
			{
				OpenPage("Cấu hình", new ElleTix.Sys.SystemConfigMg(), true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Format"))
			{
				fieldFormat = new ElleTix.Sys.FieldFormat();
				ShowFormDialog(fieldFormat);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "GenData"))
			{
				displayContext = new ValueHelpers.DisplayContext();
				ShowFormDialog(displayContext);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "SystemTest"))
			{
				systemTesting = new SystemTesting();
                SetFormOwner(systemTesting, this);
                ShowControl(systemTesting);
                return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Report"))
			{
				customTableTree = new No1TreeTable();
				SetTreeTableSource(customTableTree, DbMapping.Tables.Report.ToString());
				LoadTreeTableData(customTableTree);
				OpenPage("Báo cáo", customTableTree, true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Analysis"))
			{
				customTableTree = new No1TreeTable();
				SetTreeTableSource(customTableTree, DbMapping.Tables.GeneralReport.ToString());
				LoadTreeTableData(customTableTree);
				OpenPage("Phân tích", customTableTree, true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "SharedCode"))
			{
                OpenPage("Code", new CodeEditor.CodeEditorPanel(currentUserId), true);
				return;
			}
			// Children of the Table and Form roots are recognised by their parent's name, because
			// their own names are record ids.
			if (GetParentNode(GetClickedNode(e)) != null && AreStringsEqual(GetTreeNodeName(GetParentNode(GetClickedNode(e))), "Table"))
			{
				OpenTableDesign((TreeNode)GetClickedNode(e));
				return;
			}
			if (GetParentNode(GetClickedNode(e)) != null && AreStringsEqual(GetTreeNodeName(GetParentNode(GetClickedNode(e))), "Form"))
			{
				OpenDesignerForForm(new SFORMRow((string)GetTreeNodeName(GetClickedNode(e))));
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Verify"))
			{
				OpenPage("Kiểm tra dữ liệu", new ElleTix.Sys.Framework.Management.DatabaseValidate(), true);
				return;
			}
			if (AreStringsEqual(GetTreeNodeName(GetClickedNode(e)), "Sync"))
			{
				OpenPage("Đồng bộ", new ElleTix.Sys.Framework.Management.SyncConfig(), true);
			}
		}

		/// <summary>
		/// Passing false always creates a new page, so every click adds another Dữ liệu tab.
		/// </summary>
		private void OpenDataPage()
		{
			OpenPage("Dữ liệu", new App.Backup.BackupPanel(currentUserId), false);
		}

		private void OpenPage(string title, Control content, bool selectExisting)
		{
			KryptonPage kryptonPage = null;
			KryptonPage kryptonPage2 = null;
			// An existing page counts as a match only when its text equals the title exactly. Once
			// the match is selected, no new page is built and the content passed in is not added.
			if (selectExisting)
			{
				using (IEnumerator<KryptonPage> enumerator = ((ComponentFactory.Krypton.Toolkit.TypedCollection<KryptonPage>)GetNavigatorPages(pageCollection)).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						kryptonPage = enumerator.Current;
						if (AreStringsEqual(GetControlText(kryptonPage), title))
						{
							SetNavigatorSelectedPage(pageCollection, kryptonPage);
							return;
						}
					}
				}
			}
			// The wait cursor covers building and adding the page, and it is reset to the default
			// afterwards.
			SetControlCursor(this, GetWaitCursor());
            kryptonPage2 = new KryptonPage(title);
            // Fill docking makes the hosted control take up the whole page.
            SetControlDock(content, DockStyle.Fill);
			AddChildControl(GetChildControls(kryptonPage2), content);
			((ComponentFactory.Krypton.Toolkit.TypedCollection<KryptonPage>)GetNavigatorPages(pageCollection)).Add(kryptonPage2);
			SetNavigatorSelectedPage(pageCollection, kryptonPage2);
			SetControlCursor(this, GetDefaultCursor());
			// The page is selected first and then the content, so that focus ends inside the
			// hosted control.
			SelectControl(kryptonPage2);
			SelectControl(content);
		}

		private void OnPageClosing(object sender, CloseActionEventArgs e)
		{
		}
	}
}
