/*
 * Adds downloaded promotional buttons to a ToolStrip. Run starts a thread that, at most once per
 * calendar day as judged by a date stored with EasyReg, downloads a list file into an adv folder
 * under the startup path and then each image it names. Each run, the list is read again and each
 * section becomes a ToolStripButton whose Tag holds its link, added on the UI thread. Clicking a
 * button opens its link only when it is an absolute http or https address.
 */
namespace ElleTix.MiscControl
{
    using System;
    using System.Windows.Forms;
    using System.Net;
    using ElleTix.Sys;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;


    public class AdvertisingHelper:Component
    {

        private ToolStripItemAlignment buttonAlign = ToolStripItemAlignment.Right;
        private ToolStrip toolbar;
        public void Run()
        {
            // Loading runs on a new thread so downloads do not block the UI; buttons are later
            // marshalled back through AddButton.
            ThreadStart th = new ThreadStart(this.LoadQuangCao);
            Thread thread = new Thread(th);
            thread.Start();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ToolStrip ToolBar
        {
            get
            {
                return this.toolbar;
            }
            set
            {
                toolbar = value;
            }
        }
        
        /// <summary>
        /// Any exception, including a failed download, a missing list file or an unset toolbar,
        /// ends loading silently, so buttons already added remain and later sections are skipped.
        /// </summary>
        private void LoadQuangCao()
        {
            try {
                
                string localDir = Application.StartupPath + "\\adv\\";
                string fileListADV = localDir + "advlist.ini";
                // Only when the stored date differs from today are the list and images fetched
                // again; otherwise the list file on disk from an earlier day is used.
                bool update = EasyReg.GetDate("LastDownloadAdvDate") != DateTime.Today;
                if (update) {
                    if (!(System.IO.Directory.Exists(localDir)))
                    {
                        System.IO.Directory.CreateDirectory(localDir);
                    }

                    WebClient wc = new WebClient();
                    wc.DownloadFile("http://www.adsvendor.example/adv/" + Application.ProductName + "/advlist16.ini", fileListADV);
                    foreach (string categoryName in IniFile.GetCategories ( fileListADV)) {

                        string imageURL = IniFile.GetString(fileListADV, categoryName, "ImageUrl");
                        string imagePath = GetLocalImagePath(localDir, imageURL);
                        // Image names that resolve outside localDir or are empty are skipped
                        // rather than downloaded.
                        if (imagePath == null) continue;
                        
                        wc.DownloadFile(imageURL, imagePath);
                    }
                    // Written only after the list and every image downloaded, so a failure leaves
                    // the date unchanged and the next run tries again.
                    EasyReg.SetValue("LastDownloadAdvDate", DateTime.Today.ToString());
                }
                foreach (string categoryName in IniFile.GetCategories(fileListADV))
                {
                    string imageURL = IniFile.GetString(fileListADV, categoryName, "ImageUrl");
                    // May be null here; Image.FromFile in AddButton then fails inside its own
                    // catch and the button shows no image.
                    string imagePath = GetLocalImagePath(localDir, imageURL);
                    string caption = IniFile.GetString(fileListADV, categoryName, "Caption");
                    string tooltip = IniFile.GetString(fileListADV, categoryName, "Tooltip");
                    string link = IniFile.GetString(fileListADV, categoryName, "LinkUrl");
                    AddButton(link, tooltip, caption, imagePath);
                }
            } catch { }
        }

        /// <summary>
        /// Takes the text after the last '/', strips any remaining path part with GetFileName, and
        /// resolves it under the full form of localDir; e.g. a URL ending in /img/b.png maps to
        /// localDir\b.png. Returns null for an empty name or a result outside localDir.
        /// </summary>
        private static string GetLocalImagePath(string localDir, string imageURL)
        {
            string fileName = System.IO.Path.GetFileName(imageURL.Substring(imageURL.LastIndexOf("/") + 1));
            string baseDir = System.IO.Path.GetFullPath(localDir);
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName));
            if (fileName.Length == 0 || !fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) return null;
            return fullPath;
        }
        [DefaultValue(ToolStripItemAlignment.Right)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ToolStripItemAlignment ButtonAlign
        {
            get
            {
                return this.buttonAlign;
            }
            set
            {
                this.buttonAlign = value;
            }
        }
        delegate void AddButtonHandler(string url, string tooltip, string caption, string img);
        /// <summary>
        /// ToolBar must be set and placed on a form before Run. Off the UI thread the call
        /// re-invokes itself through the form, then returns.
        /// </summary>
        private void AddButton(string url, string tooltip, string caption, string img)
        {
            if (this.toolbar.FindForm().InvokeRequired) {
                Form frm = this.toolbar.FindForm();
                 frm.Invoke ( new  AddButtonHandler (AddButton), url,tooltip, caption, img);
                return;
            }
                ToolStripButton btn = new ToolStripButton();
                btn.Tag = url;
                btn.ToolTipText = tooltip;
                btn.Text = caption;
                btn.Alignment = this.buttonAlign;
                // Layout is copied from the first ToolStripButton already on the toolbar, so added
                // buttons match it; with none, the defaults stay.
                foreach ( ToolStripItem item in toolbar.Items  ){
                    if (item is ToolStripButton)
                    {
                        ToolStripButton orgBtn = item as ToolStripButton;
                        btn.ImageAlign = orgBtn.ImageAlign;
                        btn.TextAlign = orgBtn.TextAlign;
                        btn.TextImageRelation = orgBtn.TextImageRelation;
                        break;
                    }
                };
                

                try
                {
                    btn.Image = System.Drawing.Image.FromFile(img);
                }
                catch { };
                btn.Click += new EventHandler(btn_Click);
                this.toolbar.Items.Add(btn);
            
        }

        void btn_Click(object sender, EventArgs e)
        {
            string url = ((ToolStripButton)sender).Tag.ToString();
            OpenUrl(url);
        }

        /// <summary>
        /// Only absolute http or https URLs are passed to Process.Start; anything else, or a
        /// failure to start, is ignored.
        /// </summary>
        private void OpenUrl(string url)
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri)
                    || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                {
                    return;
                }
                Process.Start(uri.AbsoluteUri);
            }
            catch { }
        }
    }
}
