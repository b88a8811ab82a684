/*
 * Hosts a form-design surface inside a panel with tabs. The constructor sets up the toolbar for
 * the given screen level, creates the surface through CreateDesigner, and may hide the
 * code-related tabs. CreateDesigner builds the surface and its root component, subscribes to
 * component change events, and installs a process-wide keyboard filter that sends keys to
 * OnDesignerKeyDown. That handler nudges or resizes the selected controls with the arrow keys
 * while the design tab is active, and otherwise handles a few Ctrl shortcuts. The tab control in
 * currentState and the static keyMessageFilter are shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;
using KeyboardFilters;
using QuickQuery;
using ToolboxDragDrop;

namespace App.Editing
{
    internal partial class BuildToolPanel : UserControl, IManagement
    {
        private string documentSource;
        private DesignerLoader layoutMode;
        private bool isBusy = false;
        private int designLevel;
        private bool hasChanges = false;
        private IDesignerHost2 designerHost;
        private object designer;
        /// <summary>
        /// Shared by every instance; each new designer removes the previous filter, so only the
        /// most recently created panel receives these keys.
        /// </summary>
        private static KeyboardMessageFilter keyMessageFilter;
        private object pendingCommand;
        private object copyCommand;
        private object pasteCommand;
        private object deleteCommand;
        private object selectAllCommand;
        private object alignCommand;
        private object clipboardData;
        private object dataSource;
        private object componentMap;
        private List<string> nameList;
        private IContainer components = null;
        private object lockState;
        private object mainToolStrip;
        private object clipboardData2;
        private object firstSeparator;
        private object currentState;
        private object codeTabPage;
        private object designTabPage;
        private object enabledProperty;
        private object cachedPosition;
        private object layoutSnapshot;
        private object bindingSource;
        private object gridSize;
        private object clipboardFormat;
        private object visibleProperty;
        private object gridVisibleProperty;
        private object deleteTarget;
        private object cutTarget;

        internal BuildToolPanel(string fileName, DesignerLoader callback, int screenSize)
        {
            // Runs before any of the toolbar or tab fields below are touched.
            BuildLayout();

            designLevel = screenSize;
            // At level 4 two items get different images, and the panel starts with hasChanges
            // already true.
            if (screenSize == 4)
            {
                SetItemImage(visibleProperty, GetResourceValue());
                SetItemImage(gridVisibleProperty, GetResourceIcon());
                hasChanges = true;
            }

            layoutMode = callback;
            documentSource = fileName;
            // Both items are shown only at level 3 or higher, so level 2 hides them.
            SetItemVisible(gridVisibleProperty, screenSize >= 3);
            SetItemVisible(visibleProperty, screenSize >= 3);

            designerHost = new IDesignerHost2();
            SetControlParent(GetPropertyGridHost(designerHost), bindingSource);
            CreateDesigner<UserControl>(400, 400, new Size(8, 8));

            bool isShift = false;
            // Uses equality, so only Shift with no other modifier held at creation counts; it
            // reveals enabledProperty and enables the tab bypass below.
            if (GetModifierKeys() == Keys.Shift)
            {
                SetItemVisible(enabledProperty, true);
                isShift = true;
            }

            // Any display scale other than 1 shows a message that design is not allowed at this
            // resolution, and sets isBusy.
            if (IsScaleChanged(GetDisplayScale(), 1m))
            {
                ShowInfoMessage("Bạn không được phép thiết kế giao diện ở độ phân giải này");
                isBusy = true;
            }

            // The tabs stay when LockCode is false, or at level 3 or higher with Shift held;
            // otherwise three tabs are removed, and Ctrl+Shift+Q in OnDesignerKeyDown can add them
            // back.
            if (!MiraRix.LockCode || (screenSize >= 3 && isShift))
                return;

            RemoveTabPage(GetTabPages(currentState), codeTabPage);
            RemoveTabPage(GetTabPages(currentState), cutTarget);
            RemoveTabPage(GetTabPages(currentState), deleteTarget);
        }


        /// <summary>
        /// Always reports false.
        /// </summary>
        public bool DeleteSupport()
        {
            return false;
        }

        public ToolboxDragDropHandler CreateDesigner<TControl>(int w, int h, Size padding) where TControl : Control
        {
            // The flag is saved and switched off while the surface is built, then put back just
            // before the handler is returned.
            var DoubleBufferedForNo1UserControlOld = MiraRix.DoubleBufferedForNo1UserControl;
            MiraRix.DoubleBufferedForNo1UserControl = false;

            designer = designerHost.CreateSurface(this);
            ((ToolboxDragDropHandler)designer).AddRefreshHandler(new EventHandler(OnHostRefresh));
            ((ToolboxDragDropHandler)designer).SetToolbox((DesignerHost)lockState);
            designerHost.AddDesigner((ToolboxDragDropHandler)designer);
            ((ActionHost)designer).UseSnapLines();
            ((IDesignerHandler)designer).GetUndoEngineExt().Enabled = true;

            // create root control
            Control ctlRoot = null;
            // The root component is built from documentSource and layoutMode with a size of w by
            // h.
            var componet = ((ActionHost)designer).CreateRootComponent(new IValueResolver(documentSource, layoutMode), new Size(w, h));
            ctlRoot = componet as Control;
            // A null or empty site name is replaced by a unique name from the host.
            if (ctlRoot.Site.Name == null || ctlRoot.Site.Name.Length == 0) ctlRoot.Site.Name = designerHost.GetUniqueName();
            ((ToolboxDragDropHandler)designer).EnableDragandDrop();

            // Kết nối DesignerHost changing event ra ngoài để xử lý property name
            IComponentChangeService changeSvc = (IComponentChangeService)((DesignSurface)designer).GetService(typeof(IComponentChangeService));
            // The change handlers are attached only when the surface provides the service.
            if (null != changeSvc)
            {
                changeSvc.ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged);
                changeSvc.ComponentAdded += new ComponentEventHandler(OnComponentAdded);
                changeSvc.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
            }

            var ctl = ((ActionHost)designer).GetView();
            // With no view, the keyboard filter and the view layout below are skipped and null is
            // returned.
            if (null == ctl) return null;

            // Removing the old filter first keeps only one of these filters registered for the
            // whole application.
            if (keyMessageFilter != null) Application.RemoveMessageFilter(keyMessageFilter);
            keyMessageFilter = new KeyboardMessageFilter(this);
            keyMessageFilter.AddKeyHandler(new KeyEventHandler(OnDesignerKeyDown));
            Application.AddMessageFilter(keyMessageFilter);

            ctl.Dock = DockStyle.Fill;
            ctl.Margin = new Padding(0, 0, 0, 0);
            ctl.BackColor = Color.White;
            // The view fills the design tab page.
            ctl.Parent = (Control)designTabPage;

            MiraRix.DoubleBufferedForNo1UserControl = DoubleBufferedForNo1UserControlOld;

            return (ToolboxDragDropHandler)designer;
        }

        private void OnDesignerKeyDown(object sender, KeyEventArgs e)
        {
            // If the sender is not a BuildToolPanel, frm is null and the key goes to the shortcut
            // branch below.
            BuildToolPanel frm = sender as BuildToolPanel;
            var isControl = (GetModifierKeys() & Keys.Control) == Keys.Control;
            var isShift = (GetModifierKeys() & Keys.Shift) == Keys.Shift;

            // This branch is used when the design tab is not selected or the panel is gone or
            // hidden. Ctrl+S clicks the clipboardData2 item. Ctrl+D opens QuickQueryForm with the
            // editor's selected text, stripped of one leading and one trailing quote, so "abc" in
            // quotes becomes abc.
            if (frm == null || IsControlDisposed(frm) || !IsControlVisible(frm) || GetSelectedTabIndex(currentState) != 0)
            {
                if (GetPressedKeyCode(e) == Keys.S && isControl)
                {
                    ClickToolStripItem(clipboardData2);
                    SetKeyHandled(e, true);
                    return;
                }

                if (GetPressedKeyCode(e) == Keys.D && isControl && clipboardData != null)
                {
                    string text = (string)GetSelectedText(GetTextEditor(clipboardData));
                    if (StringStartsWith(text, "\""))
                        text = (string)SubstringFrom(text, 1);
                    if (StringEndsWith(text, "\""))
                        text = (string)SubstringRange(text, 0, GetStringLength(text) - 1);

                    QuickQueryForm form = new QuickQueryForm(text);
                    ShowFormDialog(form);
                    SetKeyHandled(e, true);
                }
                return;
            }

            // A plain arrow key moves by one pixel, while Ctrl+Shift resizes instead; for example,
            // Ctrl+Shift+Left sets width to -1 and leaves x at 0.
            int x = 0, y = 0, width = 0, height = 0;
            switch (GetPressedKeyCode(e))
            {
                case Keys.Left:
                    if (isControl && isShift) width = -1; else x = -1;
                    break;
                case Keys.Up:
                    if (isControl && isShift) height = -1; else y = -1;
                    break;
                case Keys.Right:
                    if (isControl && isShift) width = 1; else x = 1;
                    break;
                case Keys.Down:
                    if (isControl && isShift) height = 1; else y = 1;
                    break;
            }

            // Other keys go to HandleKeyShortcut, except when the active control is named
            // PropertyGridHost, so typing in the grid is not taken as a shortcut.
            if (x == 0 && y == 0 && width == 0 && height == 0)
            {
                if (GetActiveControl(this) == null || AreStringsDifferent(GetControlName(GetActiveControl(this)), "PropertyGridHost"))
                    HandleKeyShortcut(null, e, isShift, isControl);
            }
            else
            {
                // The step is applied to every selected item that is a Control; other items are
                // skipped.
                object[] objItems = (object[])GetWrappedItem(GetPropertyGridHost(frm.designerHost));
                for (int i = 0; i < objItems.Length; i++)
                {
                    var item = objItems[i];

                    var ctl = item as Control;
                    if (ctl == null) continue;

                    SetControlTop(ctl, GetControlTop(ctl) + y); // y - Top
                    SetControlLeft(ctl, GetControlLeft(ctl) + x); // x - Left
                    // The step added is the larger of the negated size and the step, so the size
                    // cannot drop below zero. A width of 1 with step -1 gives 0, and a width of 0
                    // stays 0.
                    SetControlWidth(ctl, GetControlWidth(ctl) + GetLargerValue(-GetControlWidth(ctl), width)); // Width
                    SetControlHeight(ctl, GetControlHeight(ctl) + GetLargerValue(-GetControlHeight(ctl), height)); // Height
                }
            }

            // Checked after the move or shortcut handling: when only one tab is left, Ctrl+Shift+Q
            // adds the three tabs back and clears LockCode.
            if (GetTabCount(currentState) == 1 && isControl && isShift && GetPressedKeyCode(e) == Keys.Q)
            {
                AddTabPage(GetTabPages(currentState), codeTabPage);
                AddTabPage(GetTabPages(currentState), cutTarget);
                AddTabPage(GetTabPages(currentState), deleteTarget);
                MiraRix.LockCode = false;
            }
        }

        private void OnHostRefresh(object sender, EventArgs e)
        {
            // A refresh from the designer switches the view to the code tab.
            SetSelectedTabPage(currentState, codeTabPage);
        }
    }
}
