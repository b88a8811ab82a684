/*
 * Handles the main window's look and page lifecycle: it picks and applies a Krypton palette,
 * rescales the shared palette fonts by a global size factor, and responds to page events for the
 * report page, the quick-access dialog and a background version check. Palette and font settings
 * are all written through cacheHost. The page handlers treat the first control inside a navigator
 * page as that page's content. ResizeByFactor wraps its font writes between a suspend and a resume
 * of palette updates, so those two calls must stay paired.
 */
using System;
using ElleTix.Utils;
using ElleTix.Db;
using DbMapping;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;

namespace App.Shell
{
    /// <summary>
    /// Plugin chính. Plugin này là cửa sổ chính của chương trình.
    /// Nói cách khác, plugin này chính là chương trình.
    /// </summary>
    internal partial class MainForm : ElleTix.Sys.No1Form, ElleTix.PluginHelper.IMain
    {
        /// <summary>
        /// Starts from ProfessionalSystem with form chrome off and passes all three values by ref
        /// to MiraRix.sitJESO7UOC, which can overwrite them. Only when useSaved comes back false is
        /// the mode chosen from GetProgramInterface. For example, 6 gives Office2007Silver, while 0
        /// or 11 fall to the default, Office2010Blue. In that path inheritBool keeps whatever
        /// sitJESO7UOC left in it.
        /// </summary>
        internal void ApplyPalette()
        {
            ComponentFactory.Krypton.Toolkit.PaletteMode paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            ComponentFactory.Krypton.Toolkit.InheritBool inheritBool = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            bool useSaved = false;
            ElleTix.Sys.MiraRix.sitJESO7UOC(ref paletteMode, ref useSaved, ref inheritBool);
            if (!useSaved)
            {
                switch (GetProgramInterface())
                {
                    case 1:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
                        break;
                    case 2:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
                        break;
                    case 3:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
                        break;
                    case 4:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
                        break;
                    case 5:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
                        break;
                    case 6:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
                        break;
                    case 7:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
                        break;
                    case 8:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
                        break;
                    case 9:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
                        break;
                    case 10:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
                        // Same mode as the default case, but this case also forces chrome back to
                        // False, whatever sitJESO7UOC set.
                        inheritBool = ComponentFactory.Krypton.Toolkit.InheritBool.False;
                        break;
                    default:
                        paletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
                        break;
                }
            }
            // The chosen mode and chrome setting apply to the whole shared palette, not just this
            // form.
            SetPaletteMode(this.cacheHost, paletteMode);
            SetAllowFormChrome(this.cacheHost, inheritBool);
        }

        /// <summary>
        /// Returns early when the factor equals 1, so runs at default size leave every palette font
        /// untouched. The base font is the dataSource font size times the factor, divided by 1.05.
        /// For example, 8.25pt at a factor of 1.2 gives 9.9 / 1.05, about 9.43pt.
        /// </summary>
        public override void ResizeByFactor()
        {
            decimal num = ElleTix.Sys.MiraRix.FontSizeFactor;
            if (!AreDecimalsDifferent(num, new decimal(1)))
                return;
            SuspendPaletteUpdates(this.cacheHost);
            System.Drawing.Font font = new System.Drawing.Font((System.Drawing.FontFamily)GetFontFamily(GetControlFont(this.dataSource)), GetFontSize(GetControlFont(this.dataSource)) * (float)DecimalToFloat(num) / 1.05f);
            SetMenuStripFont(GetMenuStripPalette(GetToolMenuStatus(this.cacheHost)), font);
            SetStatusStripFont(GetStatusStripPalette(GetToolMenuStatus(this.cacheHost)), font);
            SetToolStripFont(GetToolStripPalette(GetToolMenuStatus(this.cacheHost)), font);
            System.Drawing.Font boldFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
            // In both the high and low tab profiles, selected states get the bold font and button
            // common states get the regular one.
            SetContentTextFont(GetContentShortText(GetTabTripleContent(GetTabSelectedState(GetTabHighProfile(GetTabStyles(this.cacheHost))))), boldFont);
            SetContentTextFont(GetContentShortText(GetTabRedirectContent(GetTabButtonCommonState(GetTabHighProfile(GetTabStyles(this.cacheHost))))), font);
            SetContentTextFont(GetContentShortText(GetTabRedirectContent(GetTabButtonCommonState(GetTabLowProfile(GetTabStyles(this.cacheHost))))), font);
            SetContentTextFont(GetContentShortText(GetTabTripleContent(GetTabSelectedState(GetTabLowProfile(GetTabStyles(this.cacheHost))))), boldFont);
            SetContentTextFont(GetContentShortText(GetTabRedirectContent(GetTabButtonCommonState(GetTabCommon(GetTabStyles(this.cacheHost))))), font);
            SetContentTextFont(GetContentShortText(GetLabelCommonState(GetLabelNormalControl(GetLabelStyles(this.cacheHost)))), font);
            SetContentTextFont(GetContentShortText(GetLabelCommonState(GetLabelSuperTip(GetLabelStyles(this.cacheHost)))), boldFont);
            // Title labels start from a fixed 14pt base rather than the dataSource size, scaled
            // the same way and bold. For example, 14 × 1.2 / 1.05 gives 16pt.
            SetContentTextFont(GetContentShortText(GetLabelCommonState(GetLabelTitleControl(GetLabelStyles(this.cacheHost)))), new System.Drawing.Font((System.Drawing.FontFamily)GetFontFamily(font), 14f * (float)DecimalToFloat(num) / 1.05f, System.Drawing.FontStyle.Bold));
            SetToolItemFont(this.contextHost, boldFont);
            SetToolItemFont(this.optionMenuItem, boldFont);
            ResumePaletteUpdates(this.cacheHost);
        }

        /// <summary>
        /// Exits unless CanLoginDatabase allows the report function. The page is created before the
        /// DataAutoGenerating check, so when that flag is off the page opens without the report
        /// being run.
        /// </summary>
        internal void OpenReportPage(object sender, EventArgs e)
        {
            if (!CanLoginDatabase(DbMapping.Functions.Báocáo))
                return;
            ElleTix.Sys.ReportRunner reportRunner = ElleTix.Sys.MiraRix.MainForm.CreatePage<ElleTix.Sys.ReportRunner>("Báo cáo");
            if (!ElleTix.Sys.MiraRix.DataAutoGenerating)
                return;
            RunReport(reportRunner);
        }

        /// <summary>
        /// Does nothing while a page is being added or while refreshSource is unchecked. It
        /// refreshes only when the selected page's first control implements IRefreshable; an empty
        /// page or a missing selection is skipped.
        /// </summary>
        private void RefreshActiveView(object sender, EventArgs e)
        {
            if (this.isAddingPage)
                return;
            if (!IsCheckBoxChecked(this.refreshSource))
                return;
            if (GetSelectedPage(this.activeView) == null || GetArrangedElementCount(GetControlCollection(GetSelectedPage(this.activeView))) <= 0 || !(GetControlAt(GetControlCollection(GetSelectedPage(this.activeView)), 0) is ElleTix.Sys.IRefreshable))
                return;
            RefreshItem((ElleTix.Sys.IRefreshable)GetControlAt(GetControlCollection(GetSelectedPage(this.activeView)), 0));
        }

        private void OnOpenPageClicked(object sender, EventArgs e)
        {
            ForwardEventHandler(null, "", false);
        }

        /// <summary>
        /// Both flags are set before CloseForm, so they already read true while the form is
        /// closing.
        /// </summary>
        internal void InitializeState()
        {
            this.isShuttingDown = true;
            this.isBusy = true;
            CloseForm(this);
        }

        /// <summary>
        /// If the closing page's first control is a ClosablePage, it gets a cancellable closing
        /// event, and a veto turns the close action to None so the page stays open.
        /// </summary>
        private void OnPageClosing(object sender, ComponentFactory.Krypton.Navigator.CloseActionEventArgs e)
        {
            if (GetArrangedElementCount(GetControlCollection(e.Item)) > 0 && GetControlAt(GetControlCollection(e.Item), 0) is PageTypes.ClosablePage)
            {
                System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs();
                RaiseTabClosing((PageTypes.ClosablePage)GetControlAt(GetControlCollection(e.Item), 0), cancelArgs);
                if (GetCancel(cancelArgs))
                    SetCloseAction(e, ComponentFactory.Krypton.Navigator.CloseButtonAction.None);
            }
            // Covers a veto above, a close action that was already None, and a page with no controls.
            if (GetCloseAction(e) == ComponentFactory.Krypton.Navigator.CloseButtonAction.None || GetArrangedElementCount(GetControlCollection(e.Item)) <= 0)
                return;
            Control control = (Control)GetControlAt(GetControlCollection(e.Item), 0);
            // Once the close goes ahead, the content control is hidden and then disposed here,
            // since nothing else in this handler releases it.
            SetControlVisible(control, false);
            DisposeComponent(control);
        }

        private void InitializeQuickAccess(object sender, EventArgs e)
        {
            // Built from menuControl only on first use, and the same dialog is reused on later
            // opens.
            if (this.quickAccess == null)
                this.quickAccess = new ElleTix.Sys.GUI.QuickAccess((System.Windows.Forms.MenuStrip)this.menuControl);
            ShowFormDialog(this.quickAccess);
        }

        private void OnShowViewerOptions(object sender, EventArgs e)
        {
            App.Ui.Helpers.MainForm form = new App.Ui.Helpers.MainForm(4);
            ShowControl(form);
        }

        private void OnContactClicked(object sender, EventArgs e)
        {
            // Shows the database name and server name joined as name@server.
            ShowInfoMessage(ConcatThreeStrings(GetDatabaseName(ElleTix.Sys.Config.Db), "@", GetDatabaseServerName(ElleTix.Sys.Config.Db)));
        }

        private void StartBackgroundCheck(object sender, EventArgs e)
        {
            // The timer is switched off before the worker starts, so one tick launches only one
            // check.
            SetTimerEnabled(this.busyIndicator, false);
            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            AddWorkerDoWorkHandler(backgroundWorker, new System.ComponentModel.DoWorkEventHandler(this.CheckBlockStatus));
            StartBackgroundWorker(backgroundWorker);
        }

        /// <summary>
        /// Runs on the worker thread and downloads text from the update address with the framework
        /// version appended. Only a response exactly equal to "block" shows the warning and exits
        /// the application. Any exception, such as a network failure, is swallowed, and the program
        /// keeps running.
        /// </summary>
        private void CheckBlockStatus(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                string url = (string)ConcatTwo("http://updates.example/block.php?ver=", (object)GetFrameworkVersion());
                System.Net.WebClient webClient = new System.Net.WebClient();
                string result = (string)DownloadText(webClient, url);
                if (!AreStringsEqual(result, "block"))
                    return;
                ShowWarningMessage("Bạn đang sử dụng phiên bản cũ, vui lòng cập nhật phiên bản mới");
                ExitApplication();
            }
            catch
            {
            }
        }
    }
}
