/*
 * Shows a grid of quick-pick date-range buttons. Each click works out a start and end date from
 * the database's current date, stores them in TuNgay and DenNgay, and closes the dialog with OK.
 * The clear button also closes with OK but sets both fields to null. Cancel comes from the
 * designer's cancel button and leaves the fields untouched.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace ElleTix.Sys.Ts {
  // ReSharper disable once UnusedMember.Global
  public partial class FilterDateRangeSelect : Form {
    private AutoSizeHelper autoSize;
    /// <summary>
    /// Set from the database date in the constructor. Several handlers overwrite it with the range
    /// start before computing the end, so after those clicks it no longer holds the current day.
    /// </summary>
    private DateTime today;

    /// <summary>
    ///   Giá trị từ ngày. Nhớ ref
    /// </summary>
    // ReSharper disable once FieldCanBeMadeReadOnly.Global
    // ReSharper disable once ConvertToAutoProperty
    // ReSharper disable once UnusedMember.Global
    public object TuNgay;

    /// <summary>
    ///   Giá trị đến ngày. Nhớ ref
    /// </summary>
    // ReSharper disable once FieldCanBeMadeReadOnly.Global
    // ReSharper disable once ConvertToAutoProperty
    // ReSharper disable once UnusedMember.Global
    public object DenNgay;

    /// <inheritdoc />
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <inheritdoc />
    public FilterDateRangeSelect() {
      InitializeComponent();
      today = Config.Db.DbDate;
      lblTieuDe.Text += " - " + today.ToString("dd/MM/yyyy");
      // The helper is built with the title's left margin before the form is stretched to the
      // primary screen size, and only then is DoResize run.
      autoSize = new AutoSizeHelper(this, lblTieuDe.Left);
      Size = Screen.PrimaryScreen.Bounds.Size;
      autoSize.DoResize();
    }

    private void btnXoaTrong_Click(object sender, EventArgs e) {
      SetEditValue(null, null);
    }

    private void SetEditValue(object tuNgay, object denNgay) {
      TuNgay = tuNgay;
      DenNgay = denNgay;
      // Setting DialogResult on a modal form closes it, so every range button ends the dialog
      // here.
      DialogResult = DialogResult.OK;
    }

    private void btnHomNay_Click(object sender, EventArgs e) {
      SetEditValue(today, today);
    }

    private void btnHomQua_Click(object sender, EventArgs e) {
      SetEditValue(today.AddDays(-1), today.AddDays(-1));
    }

    private void btnTuanNay_Click(object sender, EventArgs e) {
      // DayOfWeek is 0 for Sunday, so weeks run Sunday to Saturday. For example, Wednesday the
      // 10th minus 3 days gives Sunday the 7th, and the range ends Saturday the 13th.
      today = today.AddDays(-(int)today.DayOfWeek);
      SetEditValue(today, today.AddDays(6));
    }

    private void btnTuanTruoc_Click(object sender, EventArgs e) {
      today = today.AddDays(-(int)today.DayOfWeek - 7);
      SetEditValue(today, today.AddDays(6));
    }

    private void btnThangNay_Click(object sender, EventArgs e) {
      // Moves back to day 1 of the month. The end is one month later minus one day, so Feb 14,
      // 2024 gives Feb 1 to Feb 29.
      today = today.AddDays(1 - today.Day);
      SetEditValue(today, today.AddMonths(1).AddDays(-1));
    }

    private void btnThangTruoc_Click(object sender, EventArgs e) {
      today = today.AddDays(1 - today.Day).AddMonths(-1);
      SetEditValue(today, today.AddMonths(1).AddDays(-1));
    }

    private void btnQuyNay_Click(object sender, EventArgs e) {
      // Integer division maps any month to its quarter's first month. For May, (5-1)/3*3+1 = 4,
      // which gives April 1 to June 30.
      today = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
      SetEditValue(today, today.AddMonths(3).AddDays(-1));
    }

    private void btnQuyTruoc_Click(object sender, EventArgs e) {
      today = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1).AddMonths(-3);
      SetEditValue(today, today.AddMonths(3).AddDays(-1));
    }

    private void btnNamNay_Click(object sender, EventArgs e) {
      today = today.AddDays(1 - today.DayOfYear);
      SetEditValue(today, today.AddYears(1).AddDays(-1));
    }

    private void btnNamTruoc_Click(object sender, EventArgs e) {
      today = today.AddDays(1 - today.DayOfYear).AddYears(-1);
      SetEditValue(today, today.AddYears(1).AddDays(-1));
    }
  }
}
