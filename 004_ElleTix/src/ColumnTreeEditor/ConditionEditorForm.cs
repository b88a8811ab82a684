using System.Drawing;
using System.Windows.Forms;

namespace ConditionEditor
{
    /// <summary>
    /// The condition of a view column (a filter expression on the column's value, as the view's
    /// SQL uses it): edited as text, kept when the dialog is closed with OK.
    /// </summary>
    internal class ConditionEditorForm : ElleTix.Sys.No1Form
    {
        private readonly TextBox txtCondition = new TextBox();

        public ConditionEditorForm(string condition)
        {
            Text = "Điều kiện";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 200);
            txtCondition.Multiline = true;
            txtCondition.ScrollBars = ScrollBars.Vertical;
            txtCondition.Dock = DockStyle.Fill;
            txtCondition.Text = condition ?? "";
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
            Controls.Add(txtCondition);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Condition
        {
            get { return txtCondition.Text.Trim(); }
        }
    }
}
