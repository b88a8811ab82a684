// Stand-in for the Krypton toolkit's container controls, written from the project's callers: KryptonPanel is a
// Panel, KryptonSplitContainer a SplitContainer whose Panel1/Panel2 are KryptonSplitterPanels (filling the real
// splitter panels, since SplitterPanel is sealed), KryptonGroupBox a GroupBox with an inner Panel for its content.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>One side of a KryptonSplitContainer; fills the splitter panel it stands in.</summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
        public KryptonSplitterPanel() { Dock = DockStyle.Fill; }
    }

    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonSplitterPanel panel1 = new KryptonSplitterPanel();
        private readonly KryptonSplitterPanel panel2 = new KryptonSplitterPanel();

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonSplitterPanel Panel1 { get { return panel1; } }
        public new KryptonSplitterPanel Panel2 { get { return panel2; } }
    }

    public class HeaderValuesBase
    {
        private string heading;
        private string description;
        private readonly System.Action changed;

        public HeaderValuesBase(System.Action changed) { this.changed = changed; }

        public string Heading { get { return heading; } set { heading = value; changed?.Invoke(); } }
        public string Description { get { return description; } set { description = value; changed?.Invoke(); } }
    }

    public class CaptionValues : HeaderValuesBase
    {
        public CaptionValues(System.Action changed) : base(changed) { Heading = "Heading"; }
    }

    /// <summary>The content area of a KryptonGroupBox.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel() { Dock = DockStyle.Fill; }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        private readonly KryptonGroupPanel panel = new KryptonGroupPanel();

        public KryptonGroupBox()
        {
            Values = new CaptionValues(UpdateCaption);
            Controls.Add(panel);
        }

        public KryptonGroupPanel Panel { get { return panel; } }
        public CaptionValues Values { get; }
        public LabelStyle CaptionStyle { get; set; } = LabelStyle.GroupBoxCaption;

        private void UpdateCaption()
        {
            if (Values == null) return;
            Text = string.IsNullOrEmpty(Values.Description) ? Values.Heading : Values.Heading + " " + Values.Description;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
