using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class QuickNoteTests
    {
        private static RichTextBox Note(Form form) { return (RichTextBox)form.Controls.Find("rtxNote", true)[0]; }

        private static string Counter(Form form)
        {
            return form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Find("tslNoteNum", true)).First().Text;
        }

        [Fact]
        public void ANoteTypedIsKeptForTheNextOpening()
        {
            Config.Db = TestDatabase.Db;
            // A user ID of its own, so the counter starts at 1/1 whatever notes other tests left.
            DbConfig.UserID = "admin-note";
            try
            {
                // Ghi chú (the toolbar button): the first opening makes the user's first note; what is typed is saved as it changes.
                var form = new QuickNoteApp.QuickNoteForm();
                form.Show();
                Assert.Equal("1/1", Counter(form));
                Note(form).Text = "Goi nha cung cap luc 9 gio";
                // No save button is pressed: the text is saved as it changes, and the second
                // opening relies on that.
                form.Close();

                var again = new QuickNoteApp.QuickNoteForm();
                again.Show();
                Assert.Equal("1/1", Counter(again));
                // Compared after Trim, so only the typed text counts, not surrounding whitespace.
                Assert.Equal("Goi nha cung cap luc 9 gio", Note(again).Text.Trim());
                again.Close();
            }
            finally
            {
                DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
            }
        }
    }
}
