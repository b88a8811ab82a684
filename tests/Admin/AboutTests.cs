using System.Windows.Forms;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")] // WinForms windows: one test thread at a time with the other windows under Mono
    public class AboutTests
    {
        [Fact]
        public void TheAboutWindowShowsTheVersionAndNoRegistration()
        {
            // Thông tin phần mềm: StartupPresenter over AboutForm, as the TRỢ GIÚP item joins them.
            Form form = new WarrantyCheck.StartupPresenter(new AboutDialog.AboutForm()).Form;
            form.Show();
            Control warranty = form.Controls.Find("lblBaoHanh", true)[0];
            Assert.True(Wait.Until(() => warranty.Text == "Chưa đăng ký"));
            Assert.Equal("Phiên bản: " + MiraRix.AppVersionStr, form.Controls.Find("lblVersion", true)[0].Text);
            Assert.Equal("Chưa đăng ký", form.Controls.Find("lblName", true)[0].Text);
            Assert.Equal("", form.Controls.Find("lblKey", true)[0].Text);
            Assert.True(form.Controls.Find("lblRegister", true)[0].Visible);
            form.Close();
        }
    }
}
