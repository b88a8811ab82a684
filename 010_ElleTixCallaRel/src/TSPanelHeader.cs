using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.CallaRel
{
  /// <summary>
  /// Header strip of TSPanel: a panel holding label1, the header text, which fills it.
  /// </summary>
  public class TSPanelHeader : Panel
  {
    public Label label1;
    public TSPanelHeader()
    {
      label1 = new Label();
      label1.Dock = DockStyle.Fill;
      label1.BackColor = Color.Transparent;
      label1.ForeColor = Color.White;
      label1.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
      label1.TextAlign = ContentAlignment.MiddleCenter;
      label1.Text = "Header";
      Controls.Add(label1);
    }
  }
}
