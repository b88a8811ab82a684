using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ResourceHost
{
    /// <summary>
    /// The layout of the debt-deduction form designer (its designer code was missing): the form's
    /// table, type and class name, then tabs for the master view, the linked tables and the code.
    /// </summary>
    internal partial class DebtReportControl
    {
        /// <summary>
        /// The filling tabs are added first so that the header and the tool strip added after them
        /// dock above, with the tool strip on top.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton saveButton = new ToolStripButton("Lưu");
            saveButton.Click += new System.EventHandler(SaveButton_Click);
            toolStrip.Items.Add(saveButton);

            Panel header = new Panel();
            header.Dock = DockStyle.Top;
            header.Height = 32;
            Label tableLabel = new Label();
            tableLabel.Text = "Bảng";
            tableLabel.AutoSize = true;
            tableLabel.Location = new Point(6, 8);
            No1LookupEdit lookup = new No1LookupEdit();
            lookup.Location = new Point(60, 4);
            lookup.Size = new Size(200, 21);
            tableLookup = lookup;
            Label typeLabel = new Label();
            typeLabel.Text = "Loại";
            typeLabel.AutoSize = true;
            typeLabel.Location = new Point(270, 8);
            No1NumericUpDown number = new No1NumericUpDown();
            number.Location = new Point(310, 4);
            number.Size = new Size(60, 21);
            typeNumeric = number;
            Label classLabel = new Label();
            classLabel.Text = "Lớp";
            classLabel.AutoSize = true;
            classLabel.Location = new Point(380, 8);
            TextBox className = new TextBox();
            className.Location = new Point(415, 4);
            className.Size = new Size(200, 21);
            classNameTextBox = className;
            header.Controls.AddRange(new Control[] { tableLabel, lookup, typeLabel, number, classLabel, className });

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            TabPage masterPage = new TabPage("Master");
            ColumnTreeEditor.ColumnTreeView tree = new ColumnTreeEditor.ColumnTreeView();
            tree.Dock = DockStyle.Fill;
            masterPage.Controls.Add(tree);
            columnTreeView = tree;

            TabPage linkPage = new TabPage("Liên kết");
            ToolStrip linkTools = new ToolStrip();
            ToolStripButton addButton = new ToolStripButton("Thêm");
            addButton.Click += new System.EventHandler(AddButton_Click);
            ToolStripButton editButton = new ToolStripButton("Sửa");
            editButton.Click += new System.EventHandler(EditButton_Click);
            editButton.Enabled = false;
            ToolStripButton deleteButton = new ToolStripButton("Xóa");
            deleteButton.Click += new System.EventHandler(DeleteButton_Click);
            deleteButton.Enabled = false;
            ToolStripButton removeButton = new ToolStripButton("Bỏ chọn");
            removeButton.Enabled = false;
            linkTools.Items.AddRange(new ToolStripItem[] { addButton, editButton, deleteButton, removeButton });
            rowActionButton1 = editButton;
            rowActionButton2 = deleteButton;
            rowActionButton3 = removeButton;
            MiscDataGridView grid = new MiscDataGridView();
            grid.Dock = DockStyle.Fill;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.SelectionChanged += new System.EventHandler(LinkGrid_SelectionChanged);
            linkGrid = grid;
            linkPage.Controls.Add(grid);
            linkPage.Controls.Add(linkTools);

            TabPage codePage = new TabPage("Code");
            codeTabPage = codePage;
            tabs.TabPages.AddRange(new TabPage[] { masterPage, linkPage, codePage });
            tabs.SelectedIndexChanged += new System.EventHandler(TabControl_SelectedIndexChanged);
            tabControl = tabs;

            Controls.Add(tabs);
            Controls.Add(header);
            Controls.Add(toolStrip);
            Name = "DebtReportControl";
            Size = new Size(700, 450);
        }
    }
}
