// Stand-in for the Krypton toolkit's simple controls, written from the project's callers: each is the WinForms
// control it stands for, with the small Values holder the callers use for its text and image.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Text and image of a KryptonButton; they are the button's own Text and Image.</summary>
    public class ButtonValues
    {
        private readonly ButtonBase owner;
        public ButtonValues(ButtonBase owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public Image Image { get { return owner.Image; } set { owner.Image = value; } }
    }

    /// <summary>Text of a KryptonLabel or KryptonLinkLabel; it is the label's own Text.</summary>
    public class LabelValues
    {
        private readonly Label owner;
        public LabelValues(Label owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ButtonValues(this); }
        public ButtonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; } = ButtonStyle.Standalone;
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new LabelValues(this); AutoSize = true; }
        public LabelValues Values { get; }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { Values = new LabelValues(this); AutoSize = true; }
        public LabelValues Values { get; }
    }

    public class KryptonCheckBox : CheckBox
    {
    }

    public class KryptonRichTextBox : RichTextBox
    {
    }
}
