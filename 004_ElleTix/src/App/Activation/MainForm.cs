/*
 * Main window of the application: it hosts tabbed pages in a navigator, previews keystrokes, saves
 * per-user input settings and runs a usage check in the background. OpenWindowPage either
 * reselects a page whose title and control type match or builds a new KryptonPage around the given
 * control. ProcessKeyPreview sees key messages before the focused control, sends Ctrl+G to
 * InitializeQuickAccess and can drain pending character messages. StartBackgroundWork runs
 * RunDatabaseUpdate on a BackgroundWorker, which may end the application through ShutDown. The
 * setting handlers change global flags and then write the choice to the current user's SUSERRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Db;
using DbMapping;
using ElleTix.PluginHelper;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Utils;
using System.Runtime.InteropServices;

namespace App.Activation
{
    internal partial class MainForm : ElleTix.Sys.No1Form, IMain
    {
        //Cửa sổ mãn hình thao tác chính

        #region Định nghĩa
        public System.Windows.Forms.ToolStrip BaseFont;
        private System.Windows.Forms.ToolStripButton dbConnection;
        public System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchBox;
        private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
        private object toolsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabHost;
        private bool isBusy = false;
        private object backgroundWorker;
        private ElleTix.Sys.GUI.QuickAccess quickAccess;
        private object activeBackup;
        private System.ComponentModel.Container statusLabel;

        /// <summary>
        /// PeekMessage lets PumpKeyMessages take queued messages in a chosen range directly from
        /// this window's native message queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
        private static extern bool PeekMessage([In, Out] ref Interop.NativeMessage msg, HandleRef hwnd, int msgMin, int msgMax, int flags);

        [DllImport("Data\\sconfig.dat", EntryPoint = "Logout")]
        private static extern void Logout();

        private object adminState;

        private System.Windows.Forms.ToolStripMenuItem exitButton;
        public ComponentFactory.Krypton.Toolkit.KryptonManager languageSelector;
        public System.Windows.Forms.StatusStrip statusIcon;
        private object pagePanel;
        private System.Windows.Forms.ToolStripMenuItem lastError;
        private System.Windows.Forms.ToolStripMenuItem userRoleCombo;
        private System.Windows.Forms.ToolStripMenuItem pageTitle;
        private System.Windows.Forms.ToolStripMenuItem refreshTimer;
        private System.Windows.Forms.ToolStripSeparator exportDialog;
        private System.Windows.Forms.ToolStripSeparator printPreview;
        private System.Windows.Forms.ToolStripMenuItem menuItems;
        private System.Windows.Forms.ToolStripMenuItem pageCount;
        private System.Windows.Forms.ToolStripMenuItem activeUser;
        private System.Windows.Forms.ToolStripMenuItem helpProvider;
        private System.Windows.Forms.ToolStripMenuItem dataGridHost;
        private System.Windows.Forms.ToolStripSeparator footerPanel;
        private System.Windows.Forms.ToolStripSeparator headerPanel;
        public object pageNavigator;
        private System.Windows.Forms.ToolStripButton gridBinder;
        private System.Windows.Forms.ToolStripSeparator backupPath;
        private System.Windows.Forms.ToolStripSeparator themeName;
        private System.Windows.Forms.ToolStripSeparator fontScale;
        private object layoutState;
        private object sessionCache;
        private System.Windows.Forms.ToolStripMenuItem adminMenuItem;
        private System.Windows.Forms.Timer dialogResult;
        private System.Windows.Forms.ToolStripMenuItem recentItems;
        private System.Windows.Forms.ToolStripSeparator exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printerSetup;
        private System.Windows.Forms.ToolStripStatusLabel reportViewer;
        private System.Windows.Forms.ToolStripStatusLabel imageCache;
        private System.Windows.Forms.ToolStripMenuItem colorScheme;
        private System.Windows.Forms.Timer backupMenuItem;
        private System.Windows.Forms.Timer filterText;
        internal System.Windows.Forms.ToolStripMenuItem configPath;
        internal System.Windows.Forms.ToolStripSeparator logFolder;
        internal bool IsInitialized = false;
        private System.Windows.Forms.ToolStripMenuItem autoSaveTimer;
        private System.Windows.Forms.ToolStripButton undoStack;
        private System.Windows.Forms.ToolStripButton aboutMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette loadedRows;

        /// <summary>
        /// Starts true and is set true again while OpenWindowPage adds and selects a new page; it
        /// is reset to false once the control is in place.
        /// </summary>
        private bool isAddingPage = true;

        private System.Windows.Forms.ToolStripButton validator;
        internal System.Windows.Forms.ToolStripMenuItem managementMenuItem = null;
        private System.Windows.Forms.ToolStripButton progressBar;
        private System.Windows.Forms.ToolStripButton mruList;
        private System.Windows.Forms.Timer printCopies;
        private System.Windows.Forms.Timer backupButton;

        #endregion

        private void ApplyAdminTimeout(object c, EventArgs e)
        {
            // Non-admin users return here and the setting stays unchanged.
            if (ElleTix.Db.DbConfig.IsAdmin == false)
            {
                return;
            }

            // A checked adminState gives 30 and an unchecked one gives 0.
            SetAutoRefreshSetting(IsCheckBoxChecked(adminState) ? 30 : 0);
        }

        private void StartBackgroundWork(object c, EventArgs e)
        {
            // pagePanel is switched off before the worker starts, and nothing in this method
            // switches it back on.
            SetTimerEnabled(pagePanel, false);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(RunDatabaseUpdate);
            // RunDatabaseUpdate runs on a thread-pool thread, so it must not touch the form's
            // controls directly.
            worker.RunWorkerAsync();
        }

        private void RunDatabaseUpdate(object c, DoWorkEventArgs e)
        {
            string key;
            int usedCount;
            int curVersion;
            int maxVersion;

            // An empty key ends the check at once.
            key = (string)ResolveSystemValue("9999", "K");
            if (GetStringLength(key) == 0)
            {
                return;
            }

            // A count of exactly 3 from QuerySystemCount skips the rest of the check.
            if (QuerySystemCount(key, true, false) == 3)
            {
                return;
            }

            curVersion = ElleTix.Sys.MiraRix.ReadUsage(key, true, out usedCount);
            maxVersion = 355;

            // Nothing more happens while the value read is at or below maxVersion. For example,
            // 355 returns here and 356 continues.
            if (curVersion <= maxVersion)
            {
                return;
            }

            // While usedCount is 10 or less, the stored count is raised by one. For example, a
            // usedCount of 4 writes '5' into TEXTVALUE. At 11 the method skips ahead to the
            // shutdown branch.
            if (usedCount <= 10)
            {
                try
                {
                    ElleTix.Db.Database db = (ElleTix.Db.Database)CopyDatabase(ElleTix.Sys.Config.DbAccess);
                    TryConnectDatabase(db);
                    // Single quotes in the key are doubled so the quoted SQL literal stays well
                    // formed.
                    string rowId = (string)GetFirstFieldValue(db, ConcatThreeStrings("SELECT ID FROM SCONFIG WHERE NAME = '", key.Replace("'", "''"), "'"));
                    if (GetStringLength(rowId) > 0)
                    {
                        // The row is updated only when a matching ID was found; otherwise nothing
                        // is written.
                        ExecuteSql(db, "UPDATE SCONFIG SET TEXTVALUE = '" + (usedCount + 1) + "' WHERE ID = '" + rowId.Replace("'", "''") + "'");
                    }
                    DisconnectDatabase(db);
                }
                catch
                {
                }
                // Any exception from connecting, querying or updating is swallowed, and the method
                // returns without shutting down.
                return;
            }

            SetSystemValue(key, 2, true);
            // ShutDown goes to InvokeOnControl as a MethodInvoker together with this form, rather
            // than being called directly on the worker thread.
            InvokeOnControl(this, new MethodInvoker(ShutDown));
        }

        protected override bool ProcessKeyPreview(ref Message c)
        {
            // Character messages (WM_CHAR, WM_SYSCHAR, WM_IME_CHAR) go straight to the base
            // handler and skip the shortcut handling below.
            if (c.Msg == 0x0102 || c.Msg == 0x0106 || c.Msg == 0x0286)
            {
                return base.ProcessKeyPreview(ref c);
            }

            KeyEventArgs e = null;
            // For key messages, WParam holds the virtual-key code. OR-ing it with the current
            // modifiers gives a combined value: pressing G with Ctrl held gives Keys.Control |
            // Keys.G.
            e = new KeyEventArgs((Keys)((int)c.WParam.ToInt64() | (int)Control.ModifierKeys));

            // The Ctrl+G check runs only for WM_KEYDOWN and WM_SYSKEYDOWN, not for key-up
            // messages.
            if (c.Msg == 0x0100 || c.Msg == 0x0104)
            {
                HandleGKeyPress(e);
            }

            // When the key is suppressed, any character messages already queued for it are
            // removed, so no stray character reaches the focused control afterwards.
            if (IsKeyPressSuppressed(e))
            {
                PumpKeyMessages(0x0102, 0x0102);
                PumpKeyMessages(0x0106, 0x0106);
                PumpKeyMessages(0x0286, 0x0286);
            }

            // Returning true marks the message as consumed, so the base class and the focused
            // control do not process it.
            if (IsKeyHandled(e))
            {
                return true;
            }

            return base.ProcessKeyPreview(ref c);
        }

        private void PumpKeyMessages(int p, int p_2)
        {
            // Returns before reading Handle once the form is disposed.
            if (IsDisposed)
            {
                return;
            }

            Interop.NativeMessage msg = default(Interop.NativeMessage);
            IntPtr handle = this.Handle;
            // Flag 0x0001 (PM_REMOVE) takes each matching message off the queue. The empty loop
            // repeats until no message in the range p..p_2 remains.
            while (PeekMessage(ref msg, new HandleRef(this, handle), p, p_2, 0x0001))
            {
            }
        }

        private void HandleGKeyPress(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.G)
            {
                if (IsControlKeyDown(e))
                {
                    InitializeQuickAccess(null, null);
                }
                return;
            }
        }

        private void SaveUserComboSelection(object c, EventArgs e)
        {
            SUSERRow userRow = null;
            // Index 0 maps to ActionRequest.Off and any other index to On. The same index is then
            // stored on the user's row.
            HandleRequest(GetSelectedIndex(c as ComboBox) == 0 ? ToggleStates.ActionRequest.Off : ToggleStates.ActionRequest.On);
            userRow = new SUSERRow(ElleTix.Db.DbConfig.UserID);
            SetInputMode(userRow, GetSelectedIndex(c as ComboBox));
            UpdateRow(userRow);
        }

        private void ToggleVietInput(object c, EventArgs e)
        {
            SUSERRow userRow = null;
            // The global VietInputEnable flag is updated first, so the busy state and the input
            // indicator reflect the new value before it is saved.
            ElleTix.Sys.MiraRix.VietInputEnable = IsCheckBoxChecked(c as CheckBox);
            SetBusyState(ElleTix.Sys.MiraRix.VietInputEnable);
            UpdateInputIndicator(true);
            userRow = new SUSERRow(ElleTix.Db.DbConfig.UserID);
            // The checkbox state is saved as 30 when checked and 0 when unchecked.
            SetVietInput(userRow, IsCheckBoxChecked(c as CheckBox) ? 30 : 0);
            UpdateRow(userRow);
        }

        private void RegisterHandler(System.EventHandler handler)
        {
            // Handlers are appended to a list shared through GetSystemObject, so whatever reads
            // that list later also sees this handler.
            List<object> handlers = (List<object>)GetSystemObject("9999", "1");
            handlers.Add(handler);
        }

        private void RefreshSessionCache(object c, EventArgs e)
        {
            try
            {
                //tao form
                if (sessionCache == null ||
                    IsWindowDisposed(sessionCache))
                {
                    sessionCache = new QuickNotes.QuickNoteForm();
                    // The new form is given this window as its owner before it is shown.
                    SetFormOwner(sessionCache, this);
                }

                ShowControl(sessionCache);
                BringToFront2(sessionCache);
            }
            catch (Exception ex)
            {
                // Errors are passed to ReportException instead of propagating out of the event
                // handler.
                ReportException(ex);
            }
        }

        private void InitializeMainForm(object c, EventArgs e)
        {
            // Passes this form to CloseForm.
            CloseForm(this);
        }

        public void OpenWindowPage(Control c, string title)
        {
            foreach (KryptonPage page in (TypedCollection<KryptonPage>)GetNavigatorPages(pageNavigator))
            {
                // An existing page counts as a match only if its text equals the title and its
                // first child has the same runtime type as c. The same title with a different
                // control type opens a new page.
                if (IsStringEqual(GetControlText(page), title) &&
                    GetControlAt(GetChildControls(page), 0).GetType() == c.GetType())
                {
                    if (GetSelectedPage(pageNavigator) != (object)page)
                    {
                        SetSelectedPage(pageNavigator, page);
                    }
                    else
                    {
                        // If the matching page is already selected, the user gets a message
                        // instead of a duplicate tab.
                        ShowInfoMessage(ConcatThreeStrings("Bạn đang ở trong cửa sổ '", title, "'"));
                    }
                    return;
                }
            }

            SetControlCursor(this, GetWaitCursor());

            #region Sua giao dien khac phuc nho chu
            // Controls are rescaled only when the font factor differs from 1.0. For example, a
            // factor of 1.2 is passed to ApplyFormSetting before the control is added.
            if (MiraRix.FontSizeFactor != 1.0M)
            {
                ApplyFormSetting(c, true, MiraRix.FontSizeFactor);
            }
            #endregion

            KryptonPage tmp = new KryptonPage(title);
            isAddingPage = true;
            ((TypedCollection<KryptonPage>)GetNavigatorPages(pageNavigator)).Add(tmp);
            SetSelectedPage(pageNavigator, tmp);
            // Layout runs before sizing, so the control is sized from the new page's client area
            // at its final size and then docked to fill it.
            PerformControlLayout(pageNavigator);
            SetControlSize(c, GetClientSize(tmp));
            c.Dock = DockStyle.Fill;
            AddChildControl(GetChildControls(tmp), c);
            SelectControl(c);
            isAddingPage = false;
            // The wait cursor set before the page was built is restored here.
            SetControlCursor(this, GetDefaultCursor());
        }
    }
}
