/*
 * Sets up the main window's look and handles its menu, tab and timer events. ApplyPalette picks a
 * Krypton palette from the stored form style or the UI mode. ResizeByFactor scales the fonts used
 * by strips, tabs and labels. The event handlers open pages, refresh or close tab content, show
 * dialogs and messages, and start a background version check that can end the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace App.Activation {
	internal partial class MainForm : ElleTix.Sys.No1Form, ElleTix.PluginHelper.IMain {

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyPalette() {
			// These defaults are only kept if GetFormStyle leaves its ref arguments unchanged.
			PaletteMode paletteMode = PaletteMode.ProfessionalSystem;
			InheritBool kryptonInheritBool = InheritBool.False;
			bool isFormRounded = false;

			ElleTix.Sys.MiraRix.GetFormStyle(ref paletteMode, ref isFormRounded, ref kryptonInheritBool);

			// The UI mode only replaces the palette when the form style is not rounded. A rounded
			// style keeps whatever palette GetFormStyle returned.
			if (!isFormRounded) {
				switch (GetUiMode()) {
					case 1:
						paletteMode = PaletteMode.Office2010Silver;
						break;
					case 2:
						paletteMode = PaletteMode.Office2010Black;
						break;
					case 3:
						paletteMode = PaletteMode.ProfessionalSystem;
						break;
					case 4:
						paletteMode = PaletteMode.ProfessionalOffice2003;
						break;
					case 5:
						paletteMode = PaletteMode.Office2007Blue;
						break;
					case 6:
						paletteMode = PaletteMode.Office2007Silver;
						break;
					case 7:
						paletteMode = PaletteMode.Office2007Black;
						break;
					case 8:
						paletteMode = PaletteMode.SparkleBlue;
						break;
					case 9:
						paletteMode = PaletteMode.SparkleOrange;
						break;
					// Mode 10 is the only case that also resets the chrome setting to False. Every
					// other mode keeps the value from GetFormStyle.
					case 10:
						paletteMode = PaletteMode.Office2010Blue;
						kryptonInheritBool = InheritBool.False;
						break;
					// Mode 0 and any unlisted mode fall back to Office2010Blue.
					default:
						paletteMode = PaletteMode.Office2010Blue;
						break;
				}
			}

			// Both the palette and the chrome setting are applied to loadedRows, whichever branch
			// set them.
			SetBasePaletteMode(loadedRows, paletteMode);
			SetAllowFormChrome(loadedRows, kryptonInheritBool);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ResizeByFactor() {
			decimal scale = ElleTix.Sys.MiraRix.FontSizeFactor;
			// A factor of exactly 1 leaves every font unchanged, so the early return skips all the
			// palette work.
			if (scale == 1m) {
				return;
			}

			// Palette updates are suspended so the many font changes below are applied together
			// when ResumePaletteUpdates runs.
			SuspendPaletteUpdates(loadedRows);

			// The new size is the base size times the factor divided by 1.05. For example, 9pt at
			// factor 1.25 gives 9 × 1.25 / 1.05 ≈ 10.71pt.
			Font font = new Font((FontFamily)GetFontFamily(GetControlFont(BaseFont)), GetFontSize(GetControlFont(BaseFont)) * (float)scale / 1.05f);

			SetMenuStripFont(GetMenuStripStyle(GetToolMenuStatus(loadedRows)), font);
			SetStatusStripFont(GetStatusStripStyle(GetToolMenuStatus(loadedRows)), font);
			SetToolStripFont(GetToolStripStyle(GetToolMenuStatus(loadedRows)), font);

			Font boldFont = new Font(font, FontStyle.Bold);

			// Selected tab states use the bold font, while common tab states use the regular one.
			SetContentTextFont(GetShortText(GetTabTripleContent(GetTabStateSelected(GetTabHighProfile(GetTabStyles(loadedRows))))), boldFont);
			SetContentTextFont(GetShortText(GetTabRedirectContent(GetTabStateCommon(GetTabHighProfile(GetTabStyles(loadedRows))))), font);
			SetContentTextFont(GetShortText(GetTabRedirectContent(GetTabStateCommon(GetTabLowProfile(GetTabStyles(loadedRows))))), font);
			SetContentTextFont(GetShortText(GetTabTripleContent(GetTabStateSelected(GetTabLowProfile(GetTabStyles(loadedRows))))), boldFont);
			SetContentTextFont(GetShortText(GetTabRedirectContent(GetTabStateCommon(GetTabCommon(GetTabStyles(loadedRows))))), font);

			SetContentTextFont(GetShortText(GetLabelStateCommon(GetLabelNormalControl(GetLabelStyles(loadedRows)))), font);
			SetContentTextFont(GetShortText(GetLabelStateCommon(GetLabelSuperTip(GetLabelStyles(loadedRows)))), boldFont);
			// The title label starts from a fixed 14pt instead of the base size. At factor 1.25 it
			// becomes 14 × 1.25 / 1.05 ≈ 16.67pt bold.
			SetContentTextFont(GetShortText(GetLabelStateCommon(GetLabelTitleControl(GetLabelStyles(loadedRows)))), new Font((FontFamily)GetFontFamily(font), 14f * (float)scale / 1.05f, FontStyle.Bold));

			SetToolStripItemFont(pageCount, boldFont);
			SetToolStripItemFont(dataGridHost, boldFont);

			ResumePaletteUpdates(loadedRows);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OpenReportPage(object sender, EventArgs e) {
			// Without permission for the report function, no page is created.
			if (!CanLogin(DbMapping.Functions.Báocáo)) {
				return;
			}

			ElleTix.Sys.ReportRunner reportWindows = ElleTix.Sys.MiraRix.TabControl.CreatePage<ElleTix.Sys.ReportRunner>("Báo cáo");

			// When data auto-generation is on, the new report page is passed straight to
			// RunAutoTest.
			if (ElleTix.Sys.MiraRix.DataAutoGenerating) {
				RunAutoTest(reportWindows);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void RefreshIfNeeded(object sender, System.EventArgs e) {
			// Refreshing is skipped while a page is being added, when the adminState box is
			// unchecked, or when the selected page is missing or empty.
			if (isAddingPage) {
				return;
			}

			if (!IsCheckBoxChecked(adminState)) {
				return;
			}

			if (GetSelectedPage(I1fsheiZb7) == null || GetArrangedCount(GetChildControls(GetSelectedPage(I1fsheiZb7))) <= 0) {
				return;
			}

			// Only the page's first child is checked, and it is refreshed only if it implements
			// IRefreshable.
			object control = GetControlAt(GetChildControls(GetSelectedPage(I1fsheiZb7)), 0);
			if (control is ElleTix.Sys.IRefreshable) {
				RefreshData(control);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void ShowNotification(object sender, EventArgs e) {
			ForwardCall(null, "", false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitializeFlags() {
			// Both flags are set before CloseForm runs, so they already hold while the form
			// closes.
			isBusy = true;
			IsInitialized = true;
			CloseForm(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void OnPageClosing(object sender, CloseActionEventArgs e) {
			// A first child that is a TabClosingHost.IAeHost can veto the close. If its handler
			// sets Cancel, the close action becomes None.
			if (GetArrangedCount(GetChildControls(e.Item)) > 0 && GetControlAt(GetChildControls(e.Item), 0) is TabClosingHost.IAeHost) {
				CancelEventArgs ce = new CancelEventArgs();

				RaiseTabClosing(GetControlAt(GetChildControls(e.Item), 0), ce);
				if (GetCancel(ce)) {
					SetCloseAction(e, CloseButtonAction.None);
				}
			}

			// A cancelled close, or a page with no children, keeps its content. Otherwise the
			// first child is hidden and then disposed.
			if (GetCloseAction(e) == CloseButtonAction.None || GetArrangedCount(GetChildControls(e.Item)) <= 0) {
				return;
			}

			Control control = (Control)GetControlAt(GetChildControls(e.Item), 0);
			SetControlVisible(control, false);
			DisposeComponent(control);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeQuickAccess(object sender, EventArgs e) {
			// The QuickAccess dialog is created on first use and the same instance is shown again
			// later.
			if (quickAccess == null) {
				quickAccess = new ElleTix.Sys.GUI.QuickAccess((MenuStrip)menuStrip);
			}
			ShowFormDialog(quickAccess);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void RegisterTools(object sender, EventArgs e) {
			DesignTree.DesignTreeForm tf = new DesignTree.DesignTreeForm(4);

			ShowControl(tf);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void SetSupportEmail(object sender, EventArgs e) {
			// The message joins the database name, "@" and the server name. For example, database
			// "sales" on server "srv01" shows "sales@srv01".
			ShowInfoMessage(ConcatThreeStrings(GetDatabaseName(ElleTix.Sys.Config.DbAccess), "@", GetServerName(ElleTix.Sys.Config.DbAccess)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void StartBackgroundCheck(object sender, EventArgs e) {
			// The printCopies timer is turned off before the check starts. CheckLicenseBlock then
			// runs as BackgroundWorker DoWork, so the download happens off the UI thread.
			SetTimerEnabled(printCopies, false);

			BackgroundWorker worker = new BackgroundWorker();
			AddDoWorkHandler(worker, new DoWorkEventHandler(CheckLicenseBlock));
			StartBackgroundWork(worker);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void CheckLicenseBlock(object sender, DoWorkEventArgs e) {
			try {
				// The request URL carries the framework version as its query value.
				string url = (string)ConcatTwo("http://updates.example/block.php?ver=", (object)GetFrameworkVersion());
				WebClient client = new WebClient();
				string content = (string)DownloadText(client, url);

				// The application keeps running unless the downloaded text equals "block". In that
				// case a warning is shown and the application exits.
				if (!IsStringEqual(content, "block")) {
					return;
				}
				ShowWarningMessage("Bạn đang sử dụng phiên bản cũ, vui lòng cập nhật phiên bản mới");
				ExitApplication();
			} catch { }
		}
	}
}
