using System.IO;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public static partial class DbUtils
    {
        /// <summary>
        /// "Tạo mới cơ sở dữ liệu": a new database file, a copy of the blank Data\template.fdb,
        /// where the user chooses (opened with the database chooser afterwards).
        /// </summary>
        public static void CreateDatabase()
        {
            string template = Path.Combine(Application.StartupPath, "Data\\template.fdb");
            if (!File.Exists(template))
            {
                Msg.ShowWarning("Lỗi, file cơ sở dữ liệu mẫu không tồn tại!");
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Database file (*.fdb)|*.fdb" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                if (File.Exists(dialog.FileName))
                {
                    Msg.ShowWarning("File '" + dialog.FileName + "' đã tồn tại, không thể thực hiện.");
                    return;
                }
                File.Copy(template, dialog.FileName);
                Msg.ShowInfo("Đã tạo cơ sở dữ liệu '" + dialog.FileName + "'.\nTài khoản mặc định 'Admin', mật khẩu mặc định rỗng (không có mật khẩu)");
            }
        }
    }
}
