/*
 * Edits an inventory or cash-fund form definition and writes it back to its SFORM row. The
 * constructor fills the editors from the row and parses AELAYOUT into a layout table whose columns
 * come from the virtual CreateLayoutTable. The first row of that table goes to LoadLayout. Save
 * goes the other way: it builds a fresh table of the same shape, lets FillLayout copy each view's
 * EditValue into it, serializes it to AELAYOUT and updates the row with that ID. The fund subclass
 * adds a DETAIL column and a second view by overriding the three layout methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ColumnTreeEditor;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;

namespace TonQuyDesigner
{
    /// <summary>
    /// The designer of an inventory form (FORMTYPE TON_KHO, shown by ElleTix.Sys.TonKho): the
    /// warehouse table, the handler class (ITonKhoSupport), the settings in the note (prefix, id,
    /// table id, sale and cost price columns, separated by '|') and the view of its items (the
    /// MASTER row of the layout table in AELAYOUT).
    /// </summary>
    internal class TonKhoDesign : UserControl
    {
        /// <summary>
        /// Kept so Save can update the same SFORM row through a new SFORMRow built from this ID.
        /// </summary>
        protected readonly string id;
        protected readonly ComboBox cboTable = new ComboBox();
        protected readonly TextBox txtClassName = new TextBox();
        protected readonly TextBox txtNote = new TextBox();
        protected readonly ColumnTreeView master = new ColumnTreeView();
        protected readonly TabControl tabs = new TabControl();

        public TonKhoDesign(SFORMRow form)
        {
            id = form.ID;
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton save = new ToolStripButton("Chốt layout");
            save.Click += delegate { Save(); };
            toolStrip.Items.Add(save);
            Panel header = new Panel();
            header.Dock = DockStyle.Top;
            header.Height = 60;
            cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTable.DisplayMember = "DESCRIPTION";
            cboTable.ValueMember = "ID";
            DataTable tables = Config.Db.GetTable("SELECT ID, DESCRIPTION FROM STABLEDESC ORDER BY DESCRIPTION");
            // A blank first row lets a form with no table show an empty choice, and Save stores ""
            // for it.
            DataRow none = tables.NewRow();
            none["ID"] = "";
            none["DESCRIPTION"] = "";
            tables.Rows.InsertAt(none, 0);
            cboTable.DataSource = tables;
            AddField(header, "Bảng", cboTable, 6, 4);
            AddField(header, "Lớp", txtClassName, 330, 4);
            AddField(header, "Ghi chú", txtNote, 6, 32);
            master.Dock = DockStyle.Fill;
            TabPage masterPage = new TabPage("Master");
            masterPage.Controls.Add(master);
            tabs.Dock = DockStyle.Fill;
            tabs.TabPages.Add(masterPage);
            // Docked controls are laid out from the last added to the first, so the toolbar takes
            // the top edge, the header sits below it and the tabs fill the rest.
            Controls.Add(tabs);
            Controls.Add(header);
            Controls.Add(toolStrip);
            // The selection is set once the handle exists, and a null table ID selects the blank
            // row.
            HandleCreated += delegate { cboTable.SelectedValue = form.STABLEDESCID ?? ""; };
            txtClassName.Text = form.CLASSNAME;
            txtNote.Text = form.NOTE;
            // The table comes from the overridable method, so a subclass's extra layout columns
            // exist before AELAYOUT is parsed into it; with no stored row, LoadLayout is skipped
            // and the views stay empty.
            DataTable layout = CreateLayoutTable();
            ConvertTo.DataTable(form.AELAYOUT, layout);
            if (layout.Rows.Count > 0) LoadLayout(layout.Rows[0]);
        }

        private static void AddField(Panel panel, string caption, Control editor, int left, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            // The label sits 3 pixels lower than its editor, and the editor starts 60 pixels to
            // its right.
            label.Location = new Point(left, top + 3);
            editor.Location = new Point(left + 60, top);
            editor.Size = new Size(250, 21);
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
        }

        /// <summary>The layout table of AELAYOUT: one row with the views as bytes.</summary>
        protected virtual DataTable CreateLayoutTable()
        {
            DataTable table = new DataTable("Data");
            table.Columns.Add("MASTER", typeof(byte[]));
            return table;
        }

        protected virtual void LoadLayout(DataRow row)
        {
            master.LoadLayout(row["MASTER"] as byte[]);
        }

        protected virtual void FillLayout(DataRow row)
        {
            row["MASTER"] = master.EditValue;
        }

        private void Save()
        {
            // Save always writes a one-row table with the same columns that loading expects, so
            // AELAYOUT round-trips through CreateLayoutTable, FillLayout and LoadLayout.
            DataTable layout = CreateLayoutTable();
            DataRow row = layout.NewRow();
            FillLayout(row);
            layout.Rows.Add(row);
            SFORMRow form = new SFORMRow(id);
            // With no selection, the table ID is stored as "", the same value the blank row
            // carries.
            form.STABLEDESCID = cboTable.SelectedValue == null ? "" : cboTable.SelectedValue.ToString();
            // The class name is trimmed, while the note is saved exactly as typed.
            form.CLASSNAME = txtClassName.Text.Trim();
            form.NOTE = txtNote.Text;
            form.AELAYOUT = ConvertTo.DataTableToArray(layout);
            form.Update();
            Msg.ShowInfo("Cập nhật thành công");
        }
    }

    /// <summary>
    /// The designer of a cash fund form (FORMTYPE TON_QUY, TON_QUY_TAB): as an inventory form, with
    /// a second view for the fund's entries (the DETAIL row of the layout table).
    /// </summary>
    internal class TonQuyDesignControl : TonKhoDesign
    {
        private ColumnTreeView detail;

        public TonQuyDesignControl(SFORMRow form) : base(form)
        {
            // A form with no stored layout still shows its (empty) detail view.
            if (Detail.Parent == null) throw new InvalidOperationException();
        }

        /// <summary>
        /// The base constructor calls the LoadLayout override before this constructor's body runs,
        /// so the detail view is built on first use and its tab is added after Master.
        /// </summary>
        private ColumnTreeView Detail
        {
            get
            {
                if (detail != null) return detail;
                detail = new ColumnTreeView();
                detail.Dock = DockStyle.Fill;
                TabPage detailPage = new TabPage("Detail");
                detailPage.Controls.Add(detail);
                tabs.TabPages.Add(detailPage);
                return detail;
            }
        }

        protected override DataTable CreateLayoutTable()
        {
            DataTable table = base.CreateLayoutTable();
            // DETAIL follows the base MASTER column, and the same schema is used both to read
            // AELAYOUT and to write it.
            table.Columns.Add("DETAIL", typeof(byte[]));
            return table;
        }

        protected override void LoadLayout(DataRow row)
        {
            base.LoadLayout(row);
            Detail.LoadLayout(row["DETAIL"] as byte[]);
        }

        protected override void FillLayout(DataRow row)
        {
            base.FillLayout(row);
            row["DETAIL"] = Detail.EditValue;
        }
    }
}
