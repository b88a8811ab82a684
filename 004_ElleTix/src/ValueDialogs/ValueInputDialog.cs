using System.Windows.Forms;

namespace ValueDialogs
{
    /// <summary>Asks the user for one value (the text typed); Value is read after OK.</summary>
    public class ValueInputDialog : Form
    {
        private readonly TextBox input = new TextBox();

        public ValueInputDialog() : this("Nhập giá trị") { }

        public ValueInputDialog(string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 64);
            input.SetBounds(8, 8, 284, 20);
            // OK and Hủy close the dialog through their DialogResult; Enter and Esc press them.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel };
            ok.SetBounds(136, 36, 75, 23);
            cancel.SetBounds(217, 36, 75, 23);
            Controls.AddRange(new Control[] { input, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Always a string, "" when nothing was typed, whatever type was set.
        /// </summary>
        public object Value
        {
            get { return input.Text; }
            // Null clears the box; other values show as their ToString text.
            set { input.Text = value == null ? "" : value.ToString(); }
        }
    }
}
