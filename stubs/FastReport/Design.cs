// Stand-in for the report engine's designer (Designer, StandardDesigner.DesignerControl and the window of
// Report.Design), written from the project's callers: a plain control with the report's object tree, a
// property grid for the selected object, and an FRX text view that loads and saves the definition.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Design
{
    /// <summary>A plain report designer: object tree, property grid, FRX text and preview.</summary>
    public class Designer : UserControl, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Right, Width = 320 };
        private readonly TextBox frx = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, Font = new Font(FontFamily.GenericMonospace, 9) };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly MenuStrip menu = new MenuStrip();
        private Report report;
        private bool frxChanged;

        public Designer()
        {
            var objects = new TabPage("Objects");
            objects.Controls.Add(tree);
            objects.Controls.Add(grid);
            var text = new TabPage("FRX");
            text.Controls.Add(frx);
            tabs.TabPages.Add(objects);
            tabs.TabPages.Add(text);
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Open...", null, (s, e) => OpenFile());
            file.DropDownItems.Add("Save as...", null, (s, e) => SaveFile());
            file.DropDownItems.Add("Preview", null, (s, e) => report?.Show());
            menu.Items.Add(file);
            Controls.Add(tabs);
            Controls.Add(menu);
            tree.AfterSelect += (s, e) =>
            {
                SelectedObjects.Clear();
                if (e.Node?.Tag is Base b) SelectedObjects.Add(b);
                grid.SelectedObject = e.Node?.Tag;
            };
            grid.PropertyValueChanged += (s, e) => Modified = true;
            frx.TextChanged += (s, e) => frxChanged = true;
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (tabs.SelectedIndex == 0) SyncFrx();
                else if (report != null)
                {
                    frx.Text = report.SaveToString();
                    frxChanged = false;
                }
            };
        }

        /// <summary>The report being designed.</summary>
        public Report Report
        {
            get { SyncFrx(); return report; }
            set
            {
                if (report != null && report.Designer == this) report.Designer = null;
                report = value;
                if (value != null) value.Designer = this;
                Modified = false;
                RefreshLayout();
            }
        }

        /// <summary>The objects selected in the tree.</summary>
        public ObjectCollection SelectedObjects { get; } = new ObjectCollection();
        public bool Modified { get; set; }
        /// <summary>Ask to save a modified report when the designer closes.</summary>
        public bool AskSave { get; set; } = true;
        /// <summary>Saved window layout; kept as given.</summary>
        public string LayoutState { get; set; } = "";
        /// <summary>
        /// The style is stored, but nothing in this stub applies it, unlike the FastReport
        /// designer, which takes on the chosen look.
        /// </summary>
        public UIStyle UIStyle { get; set; } = UIStyle.Office2007Blue;
        public bool ShowMainMenu { get => menu.Visible; set => menu.Visible = value; }

        /// <summary>Rebuilds the object tree from the report.</summary>
        public void RefreshLayout()
        {
            var selected = SelectedObjects.Count > 0 ? SelectedObjects[0] : null;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (report != null)
            {
                var root = tree.Nodes.Add(report.Name.Length > 0 ? report.Name : "Report");
                root.Tag = report;
                var dict = root.Nodes.Add("Dictionary");
                dict.Tag = report.Dictionary;
                AddNodes(dict, report.Dictionary, selected);
                foreach (Base page in report.Pages) AddNodes(root.Nodes, page, selected);
                root.Expand();
            }
            tree.EndUpdate();
            grid.Refresh();
        }

        private void AddNodes(TreeNodeCollection nodes, Base obj, Base selected)
        {
            var node = nodes.Add(obj.Name + " (" + obj.GetType().Name + ")");
            node.Tag = obj;
            foreach (Base c in obj.ChildObjects) AddNodes(node.Nodes, c, selected);
            if (obj == selected) tree.SelectedNode = node;
        }

        private void AddNodes(TreeNode node, Base obj, Base selected)
        {
            foreach (Base c in obj.ChildObjects) AddNodes(node.Nodes, c, selected);
        }

        public override void Refresh()
        {
            RefreshLayout();
            base.Refresh();
        }

        /// <summary>Takes the edited FRX text back into the report.</summary>
        private void SyncFrx()
        {
            if (!frxChanged || report == null) return;
            frxChanged = false;
            try
            {
                report.LoadFromString(frx.Text);
                Modified = true;
                RefreshLayout();
            }
            catch (System.Xml.XmlException ex)
            {
                MessageBox.Show(this, ex.Message, "FRX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OpenFile()
        {
            using (var dlg = new OpenFileDialog { Filter = "Report (*.frx)|*.frx" })
                if (dlg.ShowDialog(this) == DialogResult.OK && report != null)
                {
                    report.Load(dlg.FileName);
                    Modified = true;
                    RefreshLayout();
                }
        }

        private void SaveFile()
        {
            using (var dlg = new SaveFileDialog { Filter = "Report (*.frx)|*.frx", DefaultExt = "frx" })
                if (dlg.ShowDialog(this) == DialogResult.OK && Report != null)
                {
                    report.Save(dlg.FileName);
                    Modified = false;
                }
        }

        /// <summary>Offers to save a modified report; false when the user cancels.</summary>
        internal bool CloseQuery()
        {
            SyncFrx();
            if (!AskSave || !Modified || report == null) return true;
            var r = MessageBox.Show(this, "Save changes to the report?", "Designer", MessageBoxButtons.YesNoCancel);
            if (r == DialogResult.Yes) SaveFile();
            return r != DialogResult.Cancel;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The designer window of Report.Design.</summary>
    public class DesignerForm : Form
    {
        public DesignerForm(Report report)
        {
            Text = "Designer";
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            var designer = new StandardDesigner.DesignerControl { Dock = DockStyle.Fill, Report = report };
            Controls.Add(designer);
            FormClosing += (s, e) =>
            {
                e.Cancel = !designer.CloseQuery();
                if (!e.Cancel && designer.Modified) DialogResult = DialogResult.OK;
            };
        }
    }
}

namespace FastReport.Design.StandardDesigner
{
    /// <summary>The designer control that the project's designer screens place on their forms.</summary>
    public class DesignerControl : Designer { }
}
