using System.Collections.Generic;
using System.Windows.Forms;

namespace PrintService
{
    /// <summary>
    /// One print template the cloud lists for a user who signed in on the template-design tab.
    /// </summary>
    public class DesignItem
    {
        public string ID { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Template-design window opened from the THIẾT KẾ MẪU IN tab: lists the templates the cloud returned.
    /// </summary>
    public class Designer : Form
    {
        public Designer(List<DesignItem> items)
        {
            Text = "THIẾT KẾ MẪU IN";
            var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "NAME" };
            list.Items.AddRange(items.ToArray());
            Controls.Add(list);
        }
    }
}
