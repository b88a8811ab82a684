/*
 * Static helpers that take untyped objects, cast each to a concrete WinForms, Krypton or
 * FastReport type, and then read one property, set one property or call one method on it. If an
 * argument is not of the expected type, the cast throws InvalidCastException.
 */
using System.Windows.Forms;
using FastReport.Preview;
using ComponentFactory.Krypton.Toolkit;
using Aspose.Cells;

namespace ElleTix.Sys {
	public partial class ViewPlayer : UserControl, ITestingSupport {
		/// <summary>
		/// Takes no control argument and passes the call straight to UiUtils.
		/// </summary>
		internal static void CloseActiveTab() {
			UiUtils.CloseActiveTab();
		}
		internal static void SetTimerEnabled(object c, bool e) => ((Timer)c).Enabled = e;
		internal static object GetItemText(object c) => ((ToolStripItem)c).Text;
		/// <summary>
		/// The value must be a string or null, or the cast throws.
		/// </summary>
		internal static void SetReportFilter(object c, object e) => ((ReportPlayer)c).Filter = (string)e;
		internal static int GetArrangedCount(object c) => ((System.Windows.Forms.Layout.ArrangedElementCollection)c).Count;
		internal static object GetControlAt(object c, int e) => ((Control.ControlCollection)c)[e];
		/// <summary>
		/// Returns Control.Focus's result, which is false when the control cannot take focus.
		/// </summary>
		internal static bool FocusControl(object c) => ((Control)c).Focus();
		internal static void SelectControl(object c) => ((Control)c).Select();
		internal static void SetSplitPanel1Collapsed(object c, bool e) => ((KryptonSplitContainer)c).Panel1Collapsed = e;
		internal static void RefreshPlayer(object c) => ((ReportPlayer)c).PrepareReport();
		/// <summary>
		/// Returns the result of PreviewControl.Print unchanged.
		/// </summary>
		internal static bool PrintPreview(object c) => ((PreviewControl)c).Print();
		internal static void ClearPlayer(object c) => ((ReportPlayer)c).ShowReport();
		internal static void SetPlaybackState(object c, PlayerEnums.PlayerState value) => ((ReportPlayer)c).SetPlaybackState(value);
	}
}
