using System.Windows.Forms;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")] // WinForms windows: one test thread at a time with the other windows under Mono
    public class RegistrationTests
    {
        [Fact]
        public void TheLicenceServiceRefusesTheRegistration()
        {
            // Đăng ký bản quyền: the window the menu item opens (LicenseForm over its view).
            var view = (LicenseClient.RegisterView)MiraRix.GetRegisterDialog();
            view.Show();
            view.btnGetMachineCode.PerformClick();
            Assert.Equal(MiraRix.WindowID, view.txtMachineCode.Text);
            view.txtKey.Text = "ABCDE-12345-FGHIJ-67890";
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                view.btnRegister.PerformClick();
                Assert.Contains(d.Seen, s => s.Contains("Mã đăng ký của bạn không đúng"));
            }
            Assert.Equal("", MiraRix.ELCJ3TctnkY("9999", "K"));
            view.Close();
        }
    }
}
