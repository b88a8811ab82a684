using System;
using System.Windows.Forms;
using ElleTix.Sys;

namespace WarrantyCheck
{
    partial class StartupPresenter
    {
        /// <summary>
        /// The licence core (not part of the sources) registers the handler that fills the about
        /// window's details at FFFF/FFFF. When the program has none, this stand-in does, from what
        /// the program and its licence values hold: version, release date, and the registration
        /// (none with the stand-in licence core, which holds no key).
        /// </summary>
        static StartupPresenter()
        {
            if (MiraRix.GetObject("FFFF", "FFFF") == null)
                MiraRix.RegisterHandler("FFFF", "FFFF", new EventHandler(ShowLicenceDetails));
        }

        private static void ShowLicenceDetails(object sender, EventArgs e)
        {
            object[] gui = (object[])sender;
            ((Control)gui[0]).Text = "Phiên bản: " + MiraRix.AppVersionStr;
            ((Control)gui[1]).Text = "Ngày phát hành: " + MiraRix.ReleaseDate;
            string key = (string)MiraRix.ELCJ3TctnkY("9999", "K");
            ((Control)gui[2]).Text = key.Length == 0 ? "Chưa đăng ký" : (string)MiraRix.ELCJ3TctnkY("9999", "U");
            ((Control)gui[3]).Text = (string)MiraRix.ELCJ3TctnkY("9999", "O");
            ((Control)gui[5]).Text = key;
            ((Control)gui[6]).Visible = key.Length == 0;
        }
    }
}
