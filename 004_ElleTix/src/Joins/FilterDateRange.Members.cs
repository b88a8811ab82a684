using System.Drawing;

namespace ElleTix.Sys
{
    /// <summary>
    /// The INo1Control members that FilterDateRange (007_ElleTixMiscControl/src/FilterDateRange.cs,
    /// built in this assembly) lacks; they act on its two date boxes.
    /// </summary>
    public partial class FilterDateRange
    {
        private bool lastEnabled = true;

        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void InputRandomData() { dtTuNgay.InputRandomData(); dtDenNgay.EditValue = dtTuNgay.EditValue; }
        public void SetBackColor(Color c) { dtTuNgay.SetBackColor(c); dtDenNgay.SetBackColor(c); }
    }
}
