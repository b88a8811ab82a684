using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Sys;

namespace WarrantyCheck
{
    partial class StartupPresenter
    {
        /// <summary>
        /// Yields null when the stored view is not a Form.
        /// </summary>
        internal Form Form => aboutForm as Form;

        /// <summary>
        /// Kept as object and cast to IAbout or Form where each is needed.
        /// </summary>
        private object aboutForm;

        public StartupPresenter(IAbout Form)
        {
            this.aboutForm = Form;

            Form.SetBanner(MiraRix.LogoImage);
            Form.SetIcon(MiraRix.Icon64);

            object handlerObject = MiraRix.GetObject("FFFF", "FFFF");

            // The returned object is called as an EventHandler, with the form's GUI objects as
            // sender.
            if (handlerObject != null)
            {
                EventHandler handler = handlerObject as EventHandler;
                object[] guiObjects = Form.GetGuiObjects();
                handler(guiObjects, null);
            }

            Form.SetCopyRight(MiraRix.CopyRight);
            Form.SetEmail(MiraRix.EmailInfo);

            // Any date other than MinValue counts as already known, so the background check is
            // skipped.
            if (MiraRix.jH3JONDFHPb != DateTime.MinValue)
            {
                ShowInfoExpired();
                return;
            }

            BackgroundWorker backgroundWorker = new BackgroundWorker();

            backgroundWorker.DoWork +=
                new System.ComponentModel.DoWorkEventHandler(this.CheckRegistration);
            backgroundWorker.RunWorkerAsync();
        }

        private void CheckRegistration(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(100);
            // A null or empty key stops the check with a fixed message.
            string key = (string)MiraRix.ELCJ3TctnkY("9999", "K");

            if (key == null || key.Length == 0)
            {
                // DoWork runs off the UI thread, so every change to the form goes through Invoke.
                Form.Invoke(new MethodInvoker(delegate
                {
                    ((IAbout)aboutForm).SetBaoHanh("Chưa đăng ký");
                }));

                return;
            }

            try
            {
                MiraRix.iX4J3fUTjC5(key, true, true);

                // MinValue after the call means no date was obtained.
                if (MiraRix.jH3JONDFHPb == DateTime.MinValue)
                {
                    Form.Invoke(new MethodInvoker(delegate
                    {
                        ((IAbout)aboutForm).SetBaoHanh("Không có thông tin");
                    }));
                }
                else
                {
                    Form.Invoke(new MethodInvoker(delegate
                    {
                        ShowInfoExpired();
                    }));
                }
            }
            catch
            {
            }
        }

        private void ShowInfoExpired()
        {
            string s;

            // The date must be strictly after today; a date equal to today gives the expired
            // message.
            if (MiraRix.jH3JONDFHPb > DateTime.Today)
            {
                s = "Tới " + MiraRix.jH3JONDFHPb.ToString("dd/MM/yyyy");

                ((IAbout)aboutForm).SetBaoHanh(s);
            }
            else
            {
                ((IAbout)aboutForm).SetBaoHanh("Hết hạn bảo hành");
            }
        }

        private void EmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses AgentEmail unless it is empty, in which case a fixed address is used.
            ElleTix.Sys.UiUtils.OpenDefaultEmailClient(MiraRix.AgentEmail.Length == 0 ? "support@vendor.example" : MiraRix.AgentEmail, "Xin chao", "", "");
        }

        private void RegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form Form = (Form)MiraRix.GetRegisterDialog();
            // The dialog is modal, so this call blocks until it closes.
            Form.ShowDialog();
        }

    }
}
