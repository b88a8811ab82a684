/*
 * Lets a numeric text box act as the in-cell editor of a DataGridView. The grid sets the owner and
 * row, applies the cell style, asks which keys the control keeps, and reads the cell value back as
 * the control's raw text. Number-like key presses and focused text changes both go through one
 * notification method. That method marks the current cell dirty and sets a flag, so later edits
 * skip the call until the flag is cleared.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DataGridNumericEditing
{
    class NumericEditingControl : ElleTix.Sys.NumericBox, IDataGridViewEditingControl
    {
        public virtual DataGridView EditingControlDataGridView { get; set; }
        /// <summary>
        /// Setting casts to string, so a non-string formatted value throws InvalidCastException;
        /// reading returns Text unchanged.
        /// </summary>
        public virtual object EditingControlFormattedValue { get => GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); set => Text = (string)value; }
        public virtual int EditingControlRowIndex { get; set; }
        public virtual bool EditingControlValueChanged { get; set; }
        public virtual Cursor EditingPanelCursor { get => Cursors.Default; }
        public virtual bool RepositionEditingControlOnValueChange { get => false; }

        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle cellStyle)
        {
            Font = cellStyle.Font;
            // A translucent colour is made opaque with the same RGB; for example, A=128 becomes
            // A=255. The editing panel gets that colour too, which needs
            // EditingControlDataGridView to be set already.
            if (cellStyle.BackColor.A < 255)
            {
                var opaqueBackColor = Color.FromArgb(255, cellStyle.BackColor);
                BackColor = opaqueBackColor;
                EditingControlDataGridView.EditingPanel.BackColor = opaqueBackColor;
            }
            else
            {
                BackColor = cellStyle.BackColor;
            }
            ForeColor = cellStyle.ForeColor;
        }

        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking drops the modifier bits, so Shift+Left is still treated as Left.
            var keyCode = keyData & Keys.KeyCode;
            switch (keyCode)
            {
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                    // Navigation and Delete stay in the control so they move the caret or edit
                    // text instead of changing the grid's cell.
                    return true;

                case Keys.Select:
                case Keys.Print:
                case Keys.Execute:
                case Keys.Snapshot:
                case Keys.Insert:
                default:
                    // Any other key goes to the control only when the grid does not claim it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public virtual void PrepareEditingControlForEdit(bool selectAll)
        {
            if (!selectAll)
            {
                // Puts the caret after the last character with nothing selected.
                SelectionStart = Text.Length;
                return;
            }
            SelectAll();
        }

        private void NotifyValueChanged()
        {
            // The flag keeps NotifyCurrentCellDirty to one call while it stays set.
            if (EditingControlValueChanged) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            var accepted = false;
            if (char.IsDigit(e.KeyChar))
            {
                accepted = true;
            }
            else
            {
                var numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                var decimalSeparator = numberFormat.NumberDecimalSeparator;
                var groupSeparator = numberFormat.NumberGroupSeparator;
                var negativeSign = numberFormat.NegativeSign;
                // Only a one-character separator or sign can equal a single typed character, so
                // longer ones are skipped.
                if (!string.IsNullOrEmpty(decimalSeparator) && decimalSeparator.Length == 1)
                {
                    accepted = decimalSeparator[0] == e.KeyChar;
                }
                if (!accepted && !string.IsNullOrEmpty(groupSeparator) && groupSeparator.Length == 1)
                {
                    accepted = groupSeparator[0] == e.KeyChar;
                }
                if (!accepted && !string.IsNullOrEmpty(negativeSign) && negativeSign.Length == 1)
                {
                    accepted = negativeSign[0] == e.KeyChar;
                }
            }
            // This check only decides whether to notify; e.Handled is not changed here.
            if (!accepted)
            {
                return;
            }
            NotifyValueChanged();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Text set while the control is unfocused, such as through
            // EditingControlFormattedValue, does not mark the cell dirty.
            if (!Focused)
            {
                return;
            }
            NotifyValueChanged();
        }
    }
}
