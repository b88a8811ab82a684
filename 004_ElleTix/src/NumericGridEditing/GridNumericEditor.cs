/*
 * A numeric text box adapted to serve as a DataGridView's in-cell editor. The grid gives it the
 * row index and cell style, reads its text back as the formatted value, and asks it which keys it
 * handles itself. Typed digits, single-character culture separators or the negative sign, and text
 * changes made while it has focus mark the current cell dirty. These all go through one shared
 * flag, so the grid is notified only once until EditingControlValueChanged is set back to false.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Sys;

namespace NumericGridEditing
{
    class GridNumericEditor :NumericBox, IDataGridViewEditingControl
    {
        #region IDataGridViewEditingControl Members
        private Object dataGridView;
        public virtual DataGridView EditingControlDataGridView
        {
            get { return (DataGridView)dataGridView; }
            set { dataGridView = value; }
        }
        public virtual Object EditingControlFormattedValue
        {
            get {return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);}
            // Casts the incoming value to String, so a formatted value of any other type throws
            // InvalidCastException.
            set {Text=(String)value;}
        }

        private Boolean valueChanged;
        public virtual Boolean EditingControlValueChanged
        {
            get { return valueChanged; }
            set {  valueChanged = value; }
        }
        public virtual Cursor EditingPanelCursor
        { get { return Cursors.Default; } }

        private Int32 rowIndex;
        public virtual Int32 EditingControlRowIndex
        {
            get { return rowIndex; }
            set {  rowIndex = value; }
        }

        public virtual Boolean RepositionEditingControlOnValueChange
        { get { return false; } }
        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle cellStyle)
        {
            Font = cellStyle.Font;
            Color backColor = cellStyle.BackColor;
            // Only a fully opaque back color (alpha 255) is used as given.
            Boolean opaque = (backColor.A >= 255);
            if (opaque)
                BackColor = cellStyle.BackColor;
            else
            {
                // FromArgb(255, color) keeps the red, green and blue but forces full alpha, so a
                // half-transparent back color with A=128 becomes its solid version. The editing
                // panel is painted the same so it matches the control.
                Color opaqueColor = Color.FromArgb(255, cellStyle.BackColor);
                BackColor = opaqueColor;
                EditingControlDataGridView.EditingPanel.BackColor = opaqueColor;
            }
            ForeColor = cellStyle.ForeColor;
        }

        public virtual Boolean EditingControlWantsInputKey(Keys keyData, Boolean dataGridViewWantsInputKey)
        {
            Boolean wantsKey;
            // Masking with KeyCode drops the modifier bits, so Shift+Left is handled like Left.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Insert:
                case Keys.Select:
                case Keys.Print:
                case Keys.Execute:
                case Keys.Snapshot:
                    // These keys stay with the editor only when the grid does not claim them.
                    if (!dataGridViewWantsInputKey)
                        wantsKey = true;
                    else
                        wantsKey = false;
                    break;
                // Arrow, Home, End and Delete are always kept, so they move the caret or edit the
                // text instead of moving the grid's current cell.
                case Keys.Right:
                case Keys.Left:
                case Keys.Down:
                case Keys.Up:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    wantsKey = true;
                    break;
                default:
                    wantsKey = !dataGridViewWantsInputKey;
                    break;
            }
            return wantsKey;
        }
        public virtual Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;      
        }

        public virtual void PrepareEditingControlForEdit(Boolean selectAll)
        {
            // When selectAll is false, the caret goes to the end of the existing text.
            if (selectAll)
                SelectAll();
            else
                SelectionStart = Text.Length;
        }

        private void NotifyValueChanged()
        {
            // The guard means NotifyCurrentCellDirty runs once per edit, not on every keystroke.
            if (!valueChanged)
            {
                valueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
        #endregion

        protected override void OnKeyPress(KeyPressEventArgs args)
        {
            base.OnKeyPress(args);
            Boolean relevantKey = false;
            Boolean notDigit = !char.IsDigit(args.KeyChar);
            if (notDigit)
            {
                NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                String decimalSeparator = numberFormat.NumberDecimalSeparator;
                String groupSeparator = numberFormat.NumberGroupSeparator;
                String negativeSign = numberFormat.NegativeSign;

                // A KeyChar can only match a separator of exactly one character, so longer culture
                // strings are skipped. In en-US, '.', ',' and '-' all match.
                if (!string.IsNullOrEmpty(decimalSeparator) && decimalSeparator.Length == 1)
                    relevantKey = (decimalSeparator[0] == args.KeyChar);
                if (!relevantKey && !string.IsNullOrEmpty(groupSeparator) && groupSeparator.Length == 1)
                    relevantKey = (groupSeparator[0] == args.KeyChar);
                if (!relevantKey && !string.IsNullOrEmpty(negativeSign) && negativeSign.Length == 1)
                    relevantKey = (negativeSign[0] == args.KeyChar);
            }
            else
                relevantKey = true;
            // Other non-digits, such as letters or Backspace, do not notify here, though a
            // resulting text change may still do so through OnTextChanged.
            if (relevantKey)            
                NotifyValueChanged();            
        }

        protected override void OnTextChanged(EventArgs args)
        {
            base.OnTextChanged(args);
            // The Focused check keeps programmatic Text assignments, such as the
            // EditingControlFormattedValue setter before the control gets focus, from marking the
            // cell dirty.
            if (this.Focused)
                NotifyValueChanged();
        }
    }
}
