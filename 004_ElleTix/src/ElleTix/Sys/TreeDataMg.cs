using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The tree editor window (ITreeDataMg): a tree table's rows in a No1TreeTable (tvMain) to add, edit, move and
    /// delete; DataChanged tells the opener whether anything changed. The Báo cáo tab opens it over a report's
    /// templates (SREPORTTEMPLATE). The type was missing from the sources; it is written from its callers.
    /// </summary>
    public class TreeDataMg : No1Form, ITreeDataMg
    {
        public No1TreeTable tvMain;
        private bool dataChanged;

        public TreeDataMg()
        {
            tvMain = new No1TreeTable();
            tvMain.AutoLoad = false;
            tvMain.Dock = DockStyle.Fill;
            tvMain.Name = "tvMain";
            tvMain.OnDataChanged += delegate { dataChanged = true; };
            Controls.Add(tvMain);
            ClientSize = new Size(420, 520);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Whether a row was added, changed, moved or deleted since the window opened.</summary>
        public bool DataChanged { get { return dataChanged; } }

        /// <summary>Loads the table's rows; the window takes the table's description as its title.</summary>
        public void LoadData(Image img, string Table)
        {
            tvMain.Table = Table;
            DbMapping.STABLEDESCRow desc = Config.GetTableDesc(Table);
            Text = desc != null && desc.DESCRIPTION.Length > 0 ? desc.DESCRIPTION : Table;
            if (img != null)
                Icon = Icon.FromHandle(new Bitmap(img).GetHicon());
            tvMain.LoadData();
        }
    }
}
