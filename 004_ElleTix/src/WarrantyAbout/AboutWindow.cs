using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace WarrantyAbout
{
    /// <summary>
    /// Chương trình về
    /// </summary>
    internal partial class AboutWindow
    {
        public AboutWindow(ElleTix.Sys.IAbout c)
        {
            InitializeComponent(this);

            // Stored first because SetWarrantyText and the Form property read this field,
            // including from the worker's callbacks.
            this.aboutCtrl1 = (object)c;

            c.SetBanner(ElleTix.Sys.MiraRix.LogoImage);
            c.SetIcon(ElleTix.Sys.MiraRix.Icon64);

            object registerObject = ElleTix.Sys.MiraRix.GetObject("FFFF", "FFFF");

            if (registerObject != null)
            {
                EventHandler handler = registerObject as EventHandler;
                // The handler receives the control's GUI objects as its sender argument, with null
                // event args.
                Object[] objects = (object[])(c.GetGuiObjects());

                handler.Invoke(objects, null);
            }

            c.SetCopyRight(ElleTix.Sys.MiraRix.CopyRight);
            c.SetEmail(ElleTix.Sys.MiraRix.EmailInfo);

            // MinValue means no value is held yet. Only then is the worker started, so the
            // constructor returns without waiting for the lookup.
            if (ElleTix.Sys.MiraRix.qHgpRlT7UGV == DateTime.MinValue)
            {
                BackgroundWorker thread = new BackgroundWorker();
                thread.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                thread.RunWorkerAsync();
            }
            else
            {
                ShowWarranty();
            }
        }

        object aboutCtrl1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(100);

            // A null or empty result skips the call below and shows "Chưa đăng ký" (not
            // registered).
            string text = (string)ElleTix.Sys.MiraRix.GR8pHtt24Fj("9999", "K");
            if (
                text != null &&
                text.Length > 0
                )
            {
                try
                {
                    // The check after this call tells whether it set qHgpRlT7UGV. If it is still
                    // MinValue, "Không có thông tin" (no information) is shown. Any exception is
                    // swallowed and leaves the text unchanged.
                    ElleTix.Sys.MiraRix.e6MpHNcVTr9(text, true, true);

                    if (ElleTix.Sys.MiraRix.qHgpRlT7UGV == DateTime.MinValue)
                    {
                        // UI updates go through Form.Invoke because this code runs on the worker
                        // thread.
                        Form.Invoke((MethodInvoker)delegate
                        {
                            SetWarrantyText("Không có thông tin");
                        });
                    }
                    else
                    {
                        Form.Invoke((MethodInvoker)delegate
                        {
                            ShowWarranty();
                        });
                    }
                }
                catch
                {
                }
            }
            else
            {
                Form.Invoke((MethodInvoker)delegate
                {
                    SetWarrantyText("Chưa đăng ký");
                });
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ShowWarranty()
        {
            // A date equal to today counts as expired. A date of tomorrow shows "Tới" followed by
            // that date as dd/MM/yyyy.
            if (ElleTix.Sys.MiraRix.qHgpRlT7UGV <= DateTime.Today)
            {
                SetWarrantyText("Hết hạn bảo hành");
            }
            else
            {
                SetWarrantyText("Tới " + ElleTix.Sys.MiraRix.qHgpRlT7UGV.ToString("dd/MM/yyyy"));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetWarrantyText(string text)
        {
            ((ElleTix.Sys.IAbout)aboutCtrl1).SetBaoHanh(text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void label18_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses a fixed address when AgentEmail is empty. The subject is "Xin chao".
            ElleTix.Sys.UiUtils.OpenDefaultEmailClient(
                ElleTix.Sys.MiraRix.AgentEmail.Length == 0 ? "support@vendor.example" : ElleTix.Sys.MiraRix.AgentEmail, "Xin chao", "", ""
                );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void label_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form frm = (Form)ElleTix.Sys.MiraRix.GetRegisterDialog();
            // Shown modally, so this blocks until the register dialog closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns null when the stored control is not a Form.
        /// </summary>
        internal Form Form
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return aboutCtrl1 as Form; }
        }
    }
}
