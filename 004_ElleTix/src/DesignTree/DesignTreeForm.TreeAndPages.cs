/*
 * Fills the designer's tree with table and form nodes read from the database, and turns clicks on
 * tree nodes into editor pages or dialogs. LoadDatabaseObjects runs LoadTableNodes, then
 * LoadFormNodes. Each of these runs one SQL query and walks the rows, handing each row to an
 * Add…Node method. That method builds a TreeNode whose Name holds the row's ID and attaches it
 * under a fixed child of activeNode's nodes: index 1 for tables and index 2 for forms.
 * OnTreeNodeClick matches the clicked node's Name, or its parent's Name, and opens the matching
 * control through OpenPage, which adds a KryptonPage to the navigator reached through
 * cursorPosition.
 */
namespace DesignTree
{
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using ElleTix.Sys;
    using ElleTix.Sys.Ts;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class DesignTreeForm : ElleTix.Sys.No1Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDatabaseObjects()
        {
            // Tables are loaded first, and only the table group is expanded afterwards; the form
            // group is filled without expanding.
            this.LoadTableNodes();
            this.LoadFormNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormNodes()
        {
            // Rows come back ordered by NAME, so form nodes are appended alphabetically; an empty
            // result adds no nodes.
            DataTable c = (DataTable) this.GetDatabaseTable(ElleTix.Sys.Config.DbAccess, "SELECT ID, NAME FROM SFORM ORDER BY NAME");
            IEnumerator enumerator = (IEnumerator) this.GetCollectionEnumerator(this.GetTableRows(c));
            try
            {
                while (this.MoveToNextItem(enumerator))
                {
                    DataRow current = (DataRow) this.GetCurrentItem(enumerator);
                    this.AddFormNode(current);
                }
            }
            finally
            {
                // The enumerator is disposed only when it implements IDisposable, and this runs
                // even if adding a node throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    this.DisposeObject(disposable);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFormNode(DataRow c)
        {
            // The parent is looked up again for every row, as the child at index 2 of activeNode's
            // nodes.
            TreeNode parentNode = (TreeNode) this.GetNodeAt3(this.GetTreeNodes(this.activeNode), 2);
            DbMapping.SFORMRow drSForm = new DbMapping.SFORMRow(c);
            // Image index 10 serves as both the normal and the selected image of every form node.
            TreeNode treeNode = new TreeNode((string) this.GetRowName(drSForm), 10, 10);
            // The node's Name carries the form's ID, which OnTreeNodeClick later passes back into
            // an SFORMRow to open the designer.
            this.SetNodeName(treeNode, this.GetRowId(drSForm));
            this.AddTreeNode(this.GetChildNodes(parentNode), treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTableNodes()
        {
            // Rows with ISSYSTEM NULL or 0 are included, plus the ISSYSTEM 30 row only when its
            // NAME is 'SUSER'. Ordering is by NAME, while the node text comes from DESCRIPTION.
            DataTable c = (DataTable) this.GetDatabaseTable(ElleTix.Sys.Config.DbAccess, "SELECT ID, TABLETYPE, DESCRIPTION FROM STABLEDESC WHERE ISSYSTEM IS NULL OR ISSYSTEM = 0 OR (ISSYSTEM = 30 AND NAME = 'SUSER') ORDER BY NAME");
            // The table group parent is fetched once here and passed to each AddTableNode call.
            TreeNode treeNode = (TreeNode) this.GetNodeAt3(this.GetTreeNodes(this.activeNode), 1);
            IEnumerator enumerator = (IEnumerator) this.GetCollectionEnumerator(this.GetTableRows(c));
            try
            {
                while (this.MoveToNextItem(enumerator))
                {
                    DataRow current = (DataRow) this.GetCurrentItem(enumerator);
                    this.AddTableNode(current, treeNode);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    this.DisposeObject(disposable);
                }
            }
            // Expansion happens after all rows are added, so the group opens fully populated.
            this.ExpandAllNodes(treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTableNode(DataRow c, TreeNode e)
        {
            // A null parent falls back to the same child at index 1 that LoadTableNodes uses, so
            // callers may pass null.
            if (e == null)
            {
                e = (TreeNode) this.GetNodeAt3(this.GetTreeNodes(this.activeNode), 1);
            }
            DbMapping.STABLEDESCRow dr = new DbMapping.STABLEDESCRow(c);
            TABLE_TYPE nome = (TABLE_TYPE) this.GetTableType(dr);
            // Table types not listed in the switch keep image 0; a GRID table, for example, gets
            // image 8 for both the normal and selected states.
            int imageIndex = 0;
            switch (nome)
            {
                case TABLE_TYPE.GRID:
                    imageIndex = 8;
                    break;

                case TABLE_TYPE.VIEW:
                    imageIndex = 7;
                    break;

                case TABLE_TYPE.TREE:
                    imageIndex = 6;
                    break;

                case TABLE_TYPE.DETAIL:
                    imageIndex = 5;
                    break;

                case TABLE_TYPE.SYSTEM:
                    imageIndex = 4;
                    break;

                case TABLE_TYPE.MASTER:
                    imageIndex = 9;
                    break;
            }
            TreeNode treeNode = new TreeNode((string) this.GetTableDescription(dr), imageIndex, imageIndex);
            // The Name holds the table ID, and OnTreeNodeClick recognizes table nodes by their
            // parent's Name "Table".
            this.SetNodeName(treeNode, this.GetTableId(dr));
            this.AddTreeNode(this.GetChildNodes(e), treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeNodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicks that resolve to no node are ignored.
            object node = this.GetClickedNode(e);
            if (node == null)
            {
                return;
            }
            object nodeName = this.GetNodeName(node);
            // Fixed tool names are matched before the parent check, so any node whose Name equals
            // one of them opens that tool whatever its parent.
            if (this.AreStringsEqual(nodeName, "SQLQuery"))
            {
                // This is the only page opened with allowDuplicate false, so clicking again
                // reselects the existing data page.
                this.OpenDataPage();
            }
            else if (this.AreStringsEqual(nodeName, "Menu"))
            {
                this.OpenPage("Menu", new ToolbarMenu.ToolbarMenuEditor(), true);
            }
            else if (this.AreStringsEqual(nodeName, "Role"))
            {
                this.OpenPage("Quyền", new SFunctionManagement.FunctionManagerControl(), true);
            }
            else if (this.AreStringsEqual(nodeName, "Config"))
            {
                this.OpenPage("Cấu hình", new SystemConfigMg(), true);
            }
            else if (this.AreStringsEqual(nodeName, "Format"))
            {
                FieldFormat fieldFormat = new FieldFormat();
                // Format and GenData open dialogs instead of navigator pages, and the dialog
                // result is not used.
                this.ShowDialogResult(fieldFormat);
            }
            else if (this.AreStringsEqual(nodeName, "GenData"))
            {
                FormHelpers.Calculator calculator = new FormHelpers.Calculator();
                this.ShowDialogResult(calculator);
            }
            else if (this.AreStringsEqual(nodeName, "SystemTest"))
            {
                SystemTesting testing = new SystemTesting();
                // The test window gets this form as its owner and is shown on its own, outside the
                // navigator.
                this.SetOwnerForm(testing, this);
                this.ShowControl(testing);
            }
            else if (this.AreStringsEqual(nodeName, "Report"))
            {
                No1TreeTable m = new No1TreeTable();
                // Report and Analysis share the same No1TreeTable setup and differ only in the
                // source table name and the page title.
                this.SetTreeTableSource(m, DbMapping.Tables.SREPORT.ToString());
                this.LoadTreeTableData(m);
                this.OpenPage("Báo cáo", m, true);
            }
            else if (this.AreStringsEqual(nodeName, "Analysis"))
            {
                No1TreeTable m = new No1TreeTable();
                this.SetTreeTableSource(m, DbMapping.Tables.SANALYSIS.ToString());
                this.LoadTreeTableData(m);
                this.OpenPage("Phân tích", m, true);
            }
            else if (this.AreStringsEqual(nodeName, "SharedCode"))
            {
                this.OpenPage("Code", new CodeShareEditor.CodeEditorControl(this.contextId), true);
            }
            else
            {
                // Nodes without a fixed name are classified by their parent's Name; a node with no
                // parent can still match Verify or Sync below.
                object parentNode = this.GetParentNode(node);
                if (parentNode != null && this.AreStringsEqual(this.GetNodeName(parentNode), "Table"))
                {
                    this.ShowTableDesign((TreeNode) node);
                }
                else if (parentNode != null && this.AreStringsEqual(this.GetNodeName(parentNode), "Form"))
                {
                    // The clicked node's Name, which holds the form ID, is passed to the SFORMRow
                    // constructor.
                    this.OpenFormDesigner(new DbMapping.SFORMRow((string) nodeName));
                }
                else if (this.AreStringsEqual(nodeName, "Verify"))
                {
                    this.OpenPage("Kiểm tra dữ liệu", new ElleTix.Sys.Framework.Management.DatabaseValidate(), true);
                }
                else if (this.AreStringsEqual(nodeName, "Sync"))
                {
                    this.OpenPage("Đồng bộ", new ElleTix.Sys.Framework.Management.SyncConfig(), true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenDataPage()
        {
            this.OpenPage("Dữ liệu", new App.Controls.ControlAccessors(this.contextId), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPage(string title, Control control, bool allowDuplicate)
        {
            // When duplicates are not allowed, a page whose text equals the title is selected and
            // the method returns before the new control is added.
            if (!allowDuplicate)
            {
                IEnumerator<KryptonPage> enumerator = ((TypedCollection<KryptonPage>) this.GetNavigatorPages(this.cursorPosition)).GetEnumerator();
                try
                {
                    while (this.MoveToNextItem(enumerator))
                    {
                        KryptonPage existing = enumerator.Current;
                        if (this.AreStringsEqual(this.GetControlText(existing), title))
                        {
                            this.SetNavigatorSelectedPage(this.cursorPosition, existing);
                            return;
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed even when the loop returns early after finding a
                    // match.
                    if (enumerator != null)
                    {
                        this.DisposeObject(enumerator);
                    }
                }
            }

            // The wait cursor covers creating and attaching the page, and is reset before focus
            // moves.
            this.SetControlCursor(this, this.GetWaitCursor());
            KryptonPage page = new KryptonPage(title);
            // Fill docking makes the control take up the page's whole client area.
            this.SetDock(control, DockStyle.Fill);
            this.AddControl(this.GetControls(page), control);
            ((TypedCollection<KryptonPage>) this.GetNavigatorPages(this.cursorPosition)).Add(page);
            // The new page is selected right after it is added to the same navigator's page
            // collection.
            this.SetNavigatorSelectedPage(this.cursorPosition, page);
            this.SetControlCursor(this, this.GetDefaultCursor());
            // Focus goes to the page first and then to the control inside it.
            this.SelectControl(page);
            this.SelectControl(control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPageClosing(object c, CloseActionEventArgs e)
        {
        }
    }
}
