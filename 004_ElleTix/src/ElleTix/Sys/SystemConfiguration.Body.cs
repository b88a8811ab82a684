using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A line of a configuration page as the page builder lays it out: its label/editor pairs
    /// (label at 2n, editor at 2n+1; a missing label is null), whether it is indented under the
    /// line above, where the next pair goes, and its footer, the italic note written below it
    /// (Section is its text, Caption the label made for it).
    /// </summary>
    public class LayoutRow
    {
        public string Section = "";
        public Label Caption;
    }

    public class ConfigEntry : LayoutRow
    {
        public List<Control> Controls = new List<Control>();
        public bool Indented;
        public int CurrentX = 5;
        public object FooterText { get { return Section; } set { Section = ConvertTo.String(value); } }
        public Label FooterLabel { get { return Caption; } }
    }

    /// <summary>
    /// The SCONFIG row behind a lookup editor of a page. Its OTHERCONFIG is a condition on the
    /// looked-up table ("FIELD = 'value' AND ..."): the lookup lists only matching rows, and a row
    /// added from the lookup gets those values.
    /// </summary>
    public class ConfigRowEditContext
    {
        public SCONFIGRow row;

        public void LookupEditCustomLoadData(object sender, CustomLoadDataArgs e)
        {
            e.And(row.OTHERCONFIG);
        }

        public void GridLookupCustomLoadData(object sender, CustomLoadDataArgs e)
        {
            e.And(row.OTHERCONFIG);
        }

        public void LookupEditFormCreated(object EditForm, string ID)
        {
            IAddEditForm form = EditForm as IAddEditForm;
            if (form == null || !string.IsNullOrEmpty(ID)) return;
            foreach (string condition in row.OTHERCONFIG.Split(new[] { " AND ", " and " }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = condition.Split('=');
                if (pair.Length == 2) form.SetValue(pair[0].Trim().Trim('"'), pair[1].Trim().Trim('\''));
            }
        }
    }
}

namespace ElleTix.Sys
{
    /// <summary>
    /// Cấu hình toàn hệ thống: the tree of configuration groups (SCONFIGGROUP) on the left; a
    /// group opens its page by its kind (MAUHOADON): 0 its settings (SCONFIG rows, one editor
    /// each), 30 the invoice templates, 60 the printer of each invoice, 90 the invoice numbering,
    /// 120 a page of the program's own (a form that is an ISystemConfigPage). "Ghi dữ liệu" writes
    /// the changed settings, which SystemConfig reads from then on.
    /// </summary>
    public partial class SystemConfiguration
    {
        private readonly List<ConfigItem> configItems = new List<ConfigItem>();
        private readonly List<ComboBox> comboBoxes = new List<ComboBox>();
        private readonly List<Label> labelList = new List<Label>();
        private readonly List<InvoiceEditForm> pageGroups = new List<InvoiceEditForm>();
        private List<ISystemConfigPage> configPages;
        private DataTable configTable;
        /// <summary>The settings file that keeps the printer of each invoice (section PRINTER).</summary>
        private string printerFile;
        /// <summary>True once the printer page is built (its choices are then written on save).</summary>
        private bool configLoaded;
        private bool numberPageLoaded;
        private Control activeLabel;
        private int indentStep;
        private int rowSpacing;
        private int lineHeight { get { return indentStep; } }
        private ComponentFactory.Krypton.Navigator.KryptonNavigator pageNavigator { get { return PageNavigator; } }

        public SystemConfiguration()
        {
            InitializeLayout();
            printerFile = Application.StartupPath + "\\Data\\printer.dat";
            configTable = Config.Db.GetTable("SELECT C.*, C.CAPTION || ' (' || G.NAME || ')' AS NEWCAPTION FROM SCONFIG C LEFT JOIN SCONFIGGROUP G ON G.ID = C.SCONFIGGROUPID WHERE C.STATUS = 30 ORDER BY C.SORTORDER");
            // The first three pages are the fixed kinds; a group's tree node brings its own page in.
            foreach (KryptonPage page in PageNavigator.Pages) page.Visible = false;
            LoadTreeTableData(tvMain);
            RunSystemStep(this);
            ResizeByFactor();
        }

        /// <summary>The groups the user may see: not the hidden ones (kind 600).</summary>
        private void LoadMainTreeData(object sender, CustomLoadDataArgs e)
        {
            e.And("(MAUHOADON IS NULL OR MAUHOADON <> 600)");
        }

        /// <summary>Opens the page of the group chosen in the tree.</summary>
        private void SelectTreeNode(TreeNode c, DataRow e, string g, TreeItemType i)
        {
            if (g == null || GetStringLength(g) == 0) return;
            SCONFIGGROUPRow group = new SCONFIGGROUPRow(g);
            int kind = GetGroupBillCode(group);
            KryptonPage page = kind == 30 ? GeneralPage : kind == 60 ? PrinterPage : kind == 90 ? ExtraPage : null;
            if (kind == 60 && !configLoaded)
            {
                RebuildLayout(true);
                configLoaded = true;
            }
            else if (kind == 90 && !numberPageLoaded)
            {
                RebuildLayout(false);
                numberPageLoaded = true;
            }
            if (page != null)
            {
                page.Visible = true;
                SetNavigatorSelectedPage(PageNavigator, page);
            }
            else if (kind == 120) LoadConfigPages(group);
            else RemoveStalePages(group);
        }

        /// <summary>The footer of a finished line (ApplyItalicPageLabel under the page builder's name).</summary>
        private void CreateItemLabel(ConfigEntry entry, KryptonPage page, ref int top)
        {
            ApplyItalicPageLabel(entry, page, ref top);
        }

        /// <summary>An editor of a setting changed: its item is written on save.</summary>
        private void MarkChangedItems(object sender, object value)
        {
            foreach (ConfigItem item in configItems)
                if (item.Control == sender) item.IsChanged = true;
            SaveButton.Enabled = true;
        }

        /// <summary>The page of a group of kind 120: the program's form (SFORM) named in the group's note.</summary>
        private static object CreateControlByName(object formId)
        {
            SFORMRow form = new SFORMRow((string)formId);
            return Config.GetCodeRunner(ConvertTo.String(form.CLASSNAME));
        }

        /// <summary>
        /// The developer part of the invoice template page: its password is the logged-in
        /// administrator's own, as for the developer tools.
        /// </summary>
        private void OnUnlockClick(object sender, EventArgs e)
        {
            if (!ElleTix.Db.DbConfig.IsAdmin || ConvertTo.String(passwordTextBox.EditValue) != ConvertTo.String(new SUSERRow(ElleTix.Db.DbConfig.UserID).PASSWORD))
            {
                ShowWarningMessage("Mật khẩu không đúng!");
                return;
            }
            passwordPromptLabel.Visible = passwordTextBox.Visible = unlockButton.Visible = false;
            objectTreeView.Visible = designTable.Visible = editDesignLink.Visible = true;
            objectTreeView.Nodes.Clear();
            foreach (STABLEDESCRow table in Config.TableDescs.Values)
            {
                if (GetInvoicePrint(table) != 30) continue;
                TreeNode node = objectTreeView.Nodes.Add(table.DESCRIPTION);
                node.Tag = table.ID;
                foreach (SFORMRow form in Config.Forms.Values)
                    if (GetFormType(form) == 0 && form.STABLEDESCID == table.ID) node.Nodes.Add(form.NAME).Tag = form.ID;
            }
        }

        /// <summary>The templates (STEMPLATE) of the invoice chosen on the left, kept in their group (SORTORDER).</summary>
        private void OnObjectTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadTreeTableData(designTable);
        }

        private void LoadDesignTableData(object sender, CustomLoadDataArgs e)
        {
            TreeNode node = objectTreeView.SelectedNode;
            e.And("SORTORDER = @GROUPID");
            e.Command.Parameters.Add("@GROUPID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = node == null ? "" : ConvertTo.String(node.Tag);
        }

        /// <summary>A template added here belongs to the invoice chosen on the left.</summary>
        private void OnDesignEditFormCreated(object editForm, string ID)
        {
            TreeNode node = objectTreeView.SelectedNode;
            if (node != null && string.IsNullOrEmpty(ID)) SetFormValue(editForm, STEMPLATEInfo.GROUPID.ToString(), node.Tag);
            ExecuteOperation(editForm);
        }

        /// <summary>Unsaved changes are asked about before the window closes.</summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK || !SaveButton.Enabled) return;
            DialogResult answer = Msg.ShowYesNoCancel("Dữ liệu đã thay đổi, bạn có muốn ghi lại trước khi thoát không?");
            if (answer == DialogResult.Cancel) e.Cancel = true;
            else if (answer == DialogResult.Yes)
            {
                SaveConfiguration(this, EventArgs.Empty);
                e.Cancel = SaveButton.Enabled;
            }
        }

        #region Invoice numbering (the "Số hóa đơn" page)
        /// <summary>The numbering template of an invoice table or form (STABLEDESC/SFORM.NOTEMPLATE).</summary>
        internal static object GetTableCaption(object row) { return ((STABLEDESCRow)row).NOTEMPLATE; }
        internal static object GetFormCaption(object row) { return ((SFORMRow)row).NOTEMPLATE; }
        internal static int GetTextLength(object text) { return ConvertTo.String(text).Length; }
        internal static void SetControlText(object control, object text) { ((Control)control).Text = (string)text; }
        internal static bool AreDifferent(object first, object second) { return (string)first != (string)second; }
        internal static object GetDialogValue(object dialog) { return ((SoHoaDon)dialog).Value; }
        internal static void InvokeHandler(object handler, object sender, EventArgs e) { ((EventHandler)handler)(sender, e); }
        // write a changed template back (InvoiceEditForm and ConfigEntry2 in SystemConfiguration.EditorAccessors.cs)
        internal static void SetTableNoteTemplate(object row, object text) { ((STABLEDESCRow)row).NOTEMPLATE = (string)text; }
        internal static void SaveTableDescRow(object row) { ((STABLEDESCRow)row).Update(); }
        internal static void SetFormNoteTemplate(object row, object text) { ((SFORMRow)row).NOTEMPLATE = (string)text; }
        internal static void SaveFormRow(object row) { ((SFORMRow)row).Update(); }

        private partial class InvoiceEditForm
        {
            public event EventHandler Changed { add { AddSaveHandler(value); } remove { RemoveSaveHandler(value); } }

            /// <summary>Writes a changed template to its form or table; true when it did.</summary>
            public bool HasPendingChanges()
            {
                if (!IsChanged) return false;
                if (GetTextLength(FormName) <= 0)
                {
                    STABLEDESCRow table = new STABLEDESCRow((string)TableName);
                    SetTableNoteTemplate(table, GetControlText(InputBox));
                    SaveTableDescRow(table);
                }
                else
                {
                    SFORMRow form = new SFORMRow((string)FormName);
                    SetFormNoteTemplate(form, GetControlText(InputBox));
                    SaveFormRow(form);
                }
                IsChanged = false;
                return true;
            }
        }
        #endregion
    }
}
