using System.Drawing;
using System.Windows.Forms;
using ColumnTreeEditor;
using DbMapping;

namespace ColumnDesigner
{
    /// <summary>
    /// A view of a table (its columns and those of the tables they refer to, in the view editor
    /// ColumnTreeView) edited in a dialog: the invoice columns of a table, or a linked table of a
    /// debt form. OK keeps the edited view (GetEditValue) and its table (GetQueryText).
    /// </summary>
    internal class ColumnOrderForm : ElleTix.Sys.No1Form
    {
        private readonly ColumnTreeView tree = new ColumnTreeView();

        public ColumnOrderForm(byte[] view)
        {
            Text = "Chọn cột";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            tree.Dock = DockStyle.Fill;
            tree.LoadLayout(view);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancel = new Button();
            cancel.Text = "Thoát";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "Đồng ý";
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(tree);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>A view with no table yet starts from this one.</summary>
        public void LoadDescriptor(STABLEDESCRow table)
        {
            if (table != null && !tree.HasRootTable) tree.SetRootTable(table);
        }

        public byte[] GetEditValue()
        {
            return (byte[])tree.EditValue;
        }

        /// <summary>The name of the view's table.</summary>
        public string GetQueryText()
        {
            return tree.PageTitle;
        }
    }
}
