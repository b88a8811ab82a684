// Stand-in for the Krypton navigator control, written from the project's callers: a header strip with one tab
// button per visible page, the button specs, a context button and a close button, above an area holding the pages
// (callers reach the navigator from a page's content as Parent.Parent.Parent), where the selected page shows.
// Pages are added, removed, selected and closed through Pages, SelectedPage/SelectedIndex and the close button,
// raising SelectedPageChanged, CloseAction and ContextAction as the callers expect.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonNavigator : Control, ISupportInitialize
    {
        private readonly Panel header = new Panel();
        private readonly Panel pageArea = new Panel();   // holds the pages, so a page's parent's parent is the navigator
        private KryptonPage selectedPage;
        private int initCount;
        private bool allowTabFocus = true;
        private Image closeGlyph, contextGlyph;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Button = new NavigatorButton(this);
            Controls.Add(pageArea);
            Controls.Add(header);
            Size = new Size(250, 150);
            RefreshHeader();
        }

        public KryptonPageCollection Pages { get; }
        public NavigatorButton Button { get; }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        /// <summary>
        /// Only stored: the layout is always a tab strip above the pages, whatever the mode, unlike
        /// Krypton, which changes its look for each mode.
        /// </summary>
        public NavigatorMode NavigatorMode { get; set; } = NavigatorMode.BarTabGroup;
        /// <summary>
        /// Only stored: tabs cannot be dragged here, while Krypton lets the user reorder them when
        /// this is true.
        /// </summary>
        public bool AllowPageReorder { get; set; } = true;
        public bool AllowTabFocus { get { return allowTabFocus; } set { allowTabFocus = value; RefreshHeader(); } }

        public event EventHandler SelectedPageChanged;
        public event EventHandler<CloseActionEventArgs> CloseAction;
        public event EventHandler<ContextActionEventArgs> ContextAction;

        internal bool Clearing { get; set; }
        internal bool Initializing { get { return initCount > 0; } }

        /// <summary>The page shown; only a visible page of this navigator can be selected.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KryptonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage) return;
                if (value != null && (!Pages.Contains(value) || !value.LastVisibleSet)) return;
                selectedPage = value;
                ShowSelection();
                OnSelectedPageChanged(EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return selectedPage == null ? -1 : Pages.IndexOf(selectedPage); }
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        protected virtual void OnSelectedPageChanged(EventArgs e) { SelectedPageChanged?.Invoke(this, e); }
        protected virtual void OnCloseAction(CloseActionEventArgs e) { CloseAction?.Invoke(this, e); }
        protected virtual void OnContextAction(ContextActionEventArgs e) { ContextAction?.Invoke(this, e); }

        public void BeginInit() { initCount++; SuspendLayout(); }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            ResumeLayout(false);
            if (initCount == 0) { RefreshHeader(); PerformLayout(); }
        }

        internal void OnPageInserted(KryptonPage page)
        {
            page.Owner = this;
            page.ShowForSelection(false);
            page.TextChanged += OnPageTextChanged;
            page.Dock = DockStyle.Fill;
            pageArea.Controls.Add(page);
            if (selectedPage == null && page.LastVisibleSet) SelectedPage = page;
            else ShowSelection();
        }

        internal void OnPageRemoved(KryptonPage page, int index)
        {
            page.TextChanged -= OnPageTextChanged;
            pageArea.Controls.Remove(page);
            page.Owner = null;
            page.ShowForSelection(page.LastVisibleSet);
            if (page != selectedPage) { ShowSelection(); return; }
            selectedPage = null;
            if (!Clearing) SelectNear(index);
        }

        internal void OnPagesCleared(bool hadSelection)
        {
            ShowSelection();
            if (hadSelection) OnSelectedPageChanged(EventArgs.Empty);
        }

        internal void OnPageVisibleChanged(KryptonPage page)
        {
            if (page == selectedPage && !page.LastVisibleSet)
            {
                selectedPage = null;
                SelectNear(Pages.IndexOf(page));
            }
            else if (selectedPage == null && page.LastVisibleSet) SelectedPage = page;
            else ShowSelection();
        }

        /// <summary>Selects the first visible page at or after index, else the nearest before it, else none.</summary>
        private void SelectNear(int index)
        {
            KryptonPage next = null;
            for (int i = index; i < Pages.Count && next == null; i++) if (Pages[i].LastVisibleSet) next = Pages[i];
            for (int i = Math.Min(index, Pages.Count) - 1; i >= 0 && next == null; i--) if (Pages[i].LastVisibleSet) next = Pages[i];
            selectedPage = next;
            ShowSelection();
            OnSelectedPageChanged(EventArgs.Empty);
        }

        private void ShowSelection()
        {
            foreach (KryptonPage page in Pages) page.ShowForSelection(page == selectedPage);
            RefreshHeader();
            PerformLayout();
        }

        private void OnPageTextChanged(object sender, EventArgs e) { RefreshHeader(); }

        /// <summary>Closes the selected page as the close button does: raises CloseAction, then does the action it leaves.</summary>
        public void PerformCloseAction()
        {
            KryptonPage page = selectedPage;
            if (page == null) return;
            CloseActionEventArgs e = new CloseActionEventArgs(page, Pages.IndexOf(page), Button.CloseButtonAction);
            OnCloseAction(e);
            switch (e.Action)
            {
                case CloseButtonAction.RemovePage:
                    Pages.Remove(page);
                    break;
                case CloseButtonAction.RemovePageAndDispose:
                    Pages.Remove(page);
                    page.Dispose();
                    break;
                case CloseButtonAction.HidePage:
                    page.Visible = false;
                    break;
            }
        }

        /// <summary>Raises ContextAction, then drops down the context button's menu if it has one, else (unless the
        /// handler set None) offers the visible pages in a menu.</summary>
        public void PerformContextAction(Point menuAt)
        {
            ContextActionEventArgs e = new ContextActionEventArgs(selectedPage, SelectedIndex, Button.ContextButtonAction);
            OnContextAction(e);
            if (Button.ContextButton.ContextMenuStrip != null) { Button.ContextButton.ContextMenuStrip.Show(menuAt); return; }
            if (e.Action != ContextButtonAction.SelectPage) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (KryptonPage page in Pages)
            {
                if (!page.LastVisibleSet) continue;
                KryptonPage target = page;
                ToolStripMenuItem item = new ToolStripMenuItem(page.Text) { Checked = page == selectedPage };
                item.Click += delegate { SelectedPage = target; };
                menu.Items.Add(item);
            }
            menu.Closed += delegate { if (IsHandleCreated) BeginInvoke((MethodInvoker)menu.Dispose); else menu.Dispose(); };
            menu.Show(menuAt);
        }

        /// <summary>Rebuilds the header: tab buttons on the left; button specs, context and close buttons on the right.</summary>
        internal void RefreshHeader()
        {
            if (initCount > 0 || Button == null) return;
            // The old buttons go later: this may run inside the click of one of them.
            List<Control> old = new List<Control>();
            foreach (Control c in header.Controls) old.Add(c);
            header.Controls.Clear();
            MethodInvoker dispose = delegate { foreach (Control c in old) c.Dispose(); };
            if (IsHandleCreated) BeginInvoke(dispose); else dispose();

            int height = Font.Height + 10;
            header.Height = height;
            int x = 2;
            foreach (KryptonPage page in Pages)
            {
                if (!page.LastVisibleSet) continue;
                KryptonPage target = page;
                CheckBox tab = new CheckBox
                {
                    Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Text = page.Text,
                    Checked = page == selectedPage, TabStop = allowTabFocus, Location = new Point(x, 2),
                    MinimumSize = new Size(0, height - 4), TextAlign = ContentAlignment.MiddleCenter
                };
                tab.Click += delegate { SelectedPage = target; };
                header.Controls.Add(tab);
                x += tab.PreferredSize.Width + 1;
            }

            int right = header.Width - 2;
            bool showClose = Button.CloseButtonDisplay != ButtonDisplay.Hide;
            if (showClose)
            {
                System.Windows.Forms.Button close = HeaderButton(closeGlyph ?? (closeGlyph = Glyph(true)), "Close", ref right, height);
                close.Enabled = Button.CloseButtonDisplay != ButtonDisplay.ShowDisabled && selectedPage != null;
                close.Click += delegate { PerformCloseAction(); };
            }
            if (Button.ShowsContext)
            {
                System.Windows.Forms.Button context = HeaderButton(contextGlyph ?? (contextGlyph = Glyph(false)), "Context", ref right, height);
                context.Enabled = Button.ContextButtonDisplay != ButtonDisplay.ShowDisabled;
                context.Click += delegate { PerformContextAction(context.PointToScreen(new Point(0, context.Height))); };
            }
            foreach (ButtonSpecNavigator spec in Button.ButtonSpecs)
            {
                spec.ButtonSpecPropertyChanged -= OnButtonSpecChanged;
                spec.ButtonSpecPropertyChanged += OnButtonSpecChanged;
                if (!spec.Visible) continue;
                ButtonSpecNavigator target = spec;
                System.Windows.Forms.Button b = HeaderButton(spec.Image, spec.UniqueName, ref right, height);
                b.Click += delegate { target.PerformClick(b.PointToScreen(new Point(0, b.Height))); };
            }
        }

        private void OnButtonSpecChanged(object sender, EventArgs e) { RefreshHeader(); }

        /// <summary>Draws the close cross or the context arrow, so the header does not depend on the fonts at hand.</summary>
        private Image Glyph(bool close)
        {
            Bitmap bmp = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(ForeColor, 2))
            {
                if (close) { g.DrawLine(pen, 1, 1, 7, 7); g.DrawLine(pen, 7, 1, 1, 7); }
                else using (Brush brush = new SolidBrush(ForeColor)) g.FillPolygon(brush, new[] { new Point(0, 2), new Point(9, 2), new Point(4, 7) });
            }
            return bmp;
        }

        private System.Windows.Forms.Button HeaderButton(Image image, string name, ref int right, int height)
        {
            int size = height - 4;
            right -= size;
            System.Windows.Forms.Button b = new System.Windows.Forms.Button
            {
                Image = image, AccessibleName = name, Size = new Size(size, size), Location = new Point(right, 2), TabStop = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Right, Padding = Padding.Empty
            };
            header.Controls.Add(b);
            right -= 1;
            return b;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle r = DisplayRectangle;
            header.SetBounds(r.Left, r.Top, r.Width, header.Height);
            pageArea.SetBounds(r.Left, r.Top + header.Height, r.Width, Math.Max(0, r.Height - header.Height));
            base.OnLayout(levent);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); RefreshHeader(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { closeGlyph?.Dispose(); contextGlyph?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
