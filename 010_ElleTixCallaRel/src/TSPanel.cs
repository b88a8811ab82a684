/*
 * Panel with a top-docked header strip; HeaderColor, ShowHeader and HeaderText copy their values
 * into the TSPanelHeader child's colour, visibility and caption label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ElleTix.CallaRel
{
  public class TSPanel : Panel
  {
    private TSPanelHeader tsPanelHeader1;
    public TSPanel()
    {
      InitializeComponent();
      // These run after InitializeComponent has created the header. headerText and showHeader are
      // assigned to their fields directly, so the header label keeps its own text until HeaderText
      // is set.
      HeaderColor = tsPanelHeader1.BackColor;
      BackColor = Color.FromArgb(84, 135, 162);
      BorderStyle = BorderStyle.FixedSingle;
      headerText = "Header";
      showHeader = true;
    }
    protected override void OnResize(EventArgs eventargs)
    {
      base.OnResize(eventargs);
      // The whole panel is repainted on every resize.
      Invalidate();
    }
    private Color headerColor;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Color HeaderColor
    {
      get { return headerColor; }
      set
      {
        headerColor = value;
        tsPanelHeader1.BackColor = value;
      }
    }
    private bool showHeader;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [DefaultValue(true)]
    public bool ShowHeader
    {
      get { return showHeader; }
      set
      {
        showHeader = value;
        tsPanelHeader1.Visible = value;
      }
    }
    private string headerText;
    [DefaultValue("Header")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string HeaderText
    {
      get { return headerText; }
      set { headerText = value; tsPanelHeader1.label1.Text = value; }
    }
    private void InitializeComponent()
    {
      this.tsPanelHeader1 = new TSPanelHeader();
      this.SuspendLayout();
      // tsPanelHeader1
      this.tsPanelHeader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(100)))), ((int)(((byte)(129)))));
      this.tsPanelHeader1.Dock = System.Windows.Forms.DockStyle.Top;
      this.tsPanelHeader1.Location = new System.Drawing.Point(302, 84);
      this.tsPanelHeader1.Name = "tsPanelHeader1";
      this.tsPanelHeader1.Size = new System.Drawing.Size(610, 44);
      this.tsPanelHeader1.TabIndex = 0;
      this.Controls.Add(this.tsPanelHeader1);
      this.ResumeLayout(false);
    }
  }
}
