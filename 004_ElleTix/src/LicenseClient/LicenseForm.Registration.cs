using System;
using System.Windows.Forms;
using ElleTix.Sys;

namespace LicenseClient
{
    partial class LicenseForm
    {
        /// <summary>
        /// The licence core (not part of the sources) registers the handler that drives the
        /// registration window at FFFF/FFFE. When the program has none, this stand-in does: it fills
        /// in the machine code and passes the entered key to the licence check (the DecryptHandler
        /// LicenseForm adds, MiraRix.iX4J3fUTjC5), whose stand-in service accepts no key, so the
        /// registration is refused and nothing is stored.
        /// </summary>
        static LicenseForm()
        {
            if (MiraRix.GetObject("FFFF", "FFFE") == null)
                MiraRix.RegisterHandler("FFFF", "FFFE", new EventHandler(RegisterWithLicenceCore));
        }

        private static void RegisterWithLicenceCore(object sender, EventArgs e)
        {
            object[] gui = (object[])sender;
            DecryptHandler check = (DecryptHandler)gui[gui.Length - 1];
            TextBox machineCode = (TextBox)gui[4];
            ((Control)gui[7]).Click += delegate { machineCode.Text = MiraRix.WindowID; };
            ((Control)gui[0]).Click += delegate
            {
                if (((TextBox)gui[5]).Text.Trim().Length == 0)
                {
                    Msg.ShowWarning("Mời bạn nhập mã đăng ký.");
                    return;
                }
                int state = check();
                Msg.ShowError(state == 4 ? "Mã đăng ký của bạn đã hết hạn sử dụng. Mời bạn liên hệ nhà sản xuất để xử lý."
                    : "Mã đăng ký của bạn không đúng. Mời bạn liên hệ nhà sản xuất để xử lý.");
            };
        }
    }
}
