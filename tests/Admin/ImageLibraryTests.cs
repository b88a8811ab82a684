/*
 * Drives the image library form as a user would. It writes a 20x20 PNG to the temp folder and adds
 * it with btnAddNew while a dialog handler supplies the file and a group name. It then checks the
 * SIMAGE row, the list item's group and its 16x16 thumbnail. Finally it selects the item, answers
 * Yes to the delete question and checks that no SIMAGE row with that name still has STATUS 30.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class ImageLibraryTests
    {
        /// <summary>
        /// Searches the whole control tree by name and casts the first match. A missing name throws
        /// at the [0] index instead of returning null.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        [Fact]
        public void AnAddedImageIsStoredInItsGroupAndRemovedAgain()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            string png = Path.Combine(Path.GetTempPath(), "admin_icon.png");
            using (var b = new Bitmap(20, 20)) b.Save(png, ImageFormat.Png);

            // Thư viện ảnh: Thêm mới picks the file in the open dialog, then its group in AddImagesDialog.
            var form = new ImageLibrary.ImageLibraryForm();
            form.Show();
            // The handler runs for each dialog that opens. AddImagesDialog gets the group typed
            // into cboGroup. A file dialog, recognised by its Open button, gets the PNG path typed
            // into its empty plain ComboBox before Open is clicked.
            using (Dialogs.Answer(DialogResult.OK, f =>
            {
                if (f is ImageLibrary.AddImagesDialog) Find<ComboBox>(f, "cboGroup").Text = "admin-nhóm";
                else if (f.Controls.OfType<Button>().Any(c => c.Text == "Open"))
                {
                    f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = png;
                    f.Controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
                }
            }))
                Find<Button>(form, "btnAddNew").PerformClick();
            Assert.Equal(1, db.GetFirstFieldInt("SELECT COUNT(*) FROM SIMAGE WHERE NAME = 'admin-nhóm'"));
            ListView list = Find<ListView>(form, "lvImage");
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Group.Header == "admin-nhóm");
            // The thumbnail is 16x16 although the file is 20x20, so the check confirms the list
            // holds resized images.
            Assert.Equal(new Size(16, 16), list.LargeImageList.Images[item.ImageIndex].Size);

            // Xóa: the chosen image's row is deleted after the question.
            item.Selected = true;
            using (var d = Dialogs.Answer(DialogResult.Yes))
            {
                Find<Button>(form, "btnRemove").PerformClick();
                Assert.Contains(d.Seen, s => s.Contains("Bạn có muốn xóa ảnh đang chọn không?"));
            }
            form.Close();
            Assert.Equal(0, db.GetFirstFieldInt("SELECT COUNT(*) FROM SIMAGE WHERE NAME = 'admin-nhóm' AND STATUS = 30"));
        }
    }
}
