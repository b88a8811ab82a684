using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ConditionalFormatting
{
    /// <summary>
    /// The conditional formats of a table's grid (STABLEDESC.FORMAT): for each rule a column, a
    /// condition on its value (e.g. "&lt; 0") and the back and fore colours (names such as "Red")
    /// that rows meeting it get. SerializeGridData gives the rules as the stored bytes.
    /// </summary>
    internal class ConditionalFormatForm : ElleTix.Sys.No1Form
    {
        private readonly DataTable rules = new DataTable("Data");
        private readonly DataGridView grid = new DataGridView();

        public ConditionalFormatForm(byte[] format)
        {
            Text = "Định dạng theo điều kiện";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 320);
            rules.Columns.Add("COLUMN", typeof(string));
            rules.Columns.Add("CONDITION", typeof(string));
            rules.Columns.Add("BACKCOLOR", typeof(string));
            rules.Columns.Add("FORECOLOR", typeof(string));
            ConvertTo.DataTable(format, rules);
            grid.Dock = DockStyle.Fill;
            grid.DataSource = rules;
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
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = cancel;
            FormClosing += delegate { grid.EndEdit(); };
        }

        public byte[] SerializeGridData()
        {
            return ConvertTo.DataTableToArray(rules);
        }
    }
}
