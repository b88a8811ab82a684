// Stand-in for the Krypton navigator's page, written from the project's callers: a Panel that a KryptonNavigator
// shows when it is selected. Setting Visible=false hides the page's tab (LastVisibleSet keeps what was set),
// while the navigator itself shows and hides pages as the selection moves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonPage : Panel, ISupportInitialize
    {
        private bool navigatorShowing;
        private bool lastVisibleSet = true;
        private int initCount;

        public KryptonPage()
        {
            UniqueName = Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public KryptonPage(string text) : this()
        {
            Text = text;
        }

        /// <summary>The navigator holding the page, if any.</summary>
        internal KryptonNavigator Owner { get; set; }

        public string UniqueName { get; set; }
        public string ToolTipTitle { get; set; }
        public int Flags { get; set; }
        public Size AutoHiddenSlideSize { get; set; } = new Size(200, 200);

        /// <summary>The visibility last asked for by the page's users; the page's tab shows only while it is true.</summary>
        public bool LastVisibleSet
        {
            get { return lastVisibleSet; }
            set
            {
                if (lastVisibleSet == value) return;
                lastVisibleSet = value;
                Owner?.OnPageVisibleChanged(this);
            }
        }

        /// <summary>Shows or hides the page for the navigator's selection, leaving LastVisibleSet as it is.</summary>
        internal void ShowForSelection(bool show)
        {
            navigatorShowing = true;
            try { base.Visible = show; }
            finally { navigatorShowing = false; }
        }

        /// <summary>Visible set by the page's users shows or hides its tab. While the page or its navigator is being
        /// initialised (designer code sets LastVisibleSet itself), and inside a navigator, the navigator alone decides
        /// whether the page is on screen.</summary>
        protected override void SetVisibleCore(bool value)
        {
            bool initializing = initCount > 0 || (Owner != null && Owner.Initializing);
            if (!navigatorShowing && !initializing) LastVisibleSet = value;
            if (navigatorShowing || Owner == null) base.SetVisibleCore(value);
        }

        public void BeginInit() { initCount++; SuspendLayout(); }
        public void EndInit() { if (initCount > 0) initCount--; ResumeLayout(false); }
    }
}
