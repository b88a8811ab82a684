using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace DataImport
{
    /// <summary>
    /// The quick add's Excel choice (the class was missing): read a workbook (OK), or write an
    /// empty template of the shown columns (Retry) or of every column (Ignore).
    /// </summary>
    internal class ChonFileHayXuatFileMau : No1Form
    {
        public ChonFileHayXuatFileMau()
        {
            Text = "Nhập từ Excel";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);
            Button open = new Button { Text = "Chọn file Excel để nhập", DialogResult = DialogResult.OK, Location = new Point(12, 12), Size = new Size(336, 28) };
            Button shown = new Button { Text = "Xuất file mẫu (các cột đang hiện)", DialogResult = DialogResult.Retry, Location = new Point(12, 48), Size = new Size(336, 28) };
            Button all = new Button { Text = "Xuất file mẫu (tất cả các cột)", DialogResult = DialogResult.Ignore, Location = new Point(12, 84), Size = new Size(336, 28) };
            Controls.AddRange(new Control[] { open, shown, all });
            AcceptButton = open;
        }
    }
}
