/*
 * Copies the selected rows of a column-definition grid to the clipboard as tab-separated text, and
 * pastes such text back as new table rows. Both directions use the same eight fields in the same
 * order, so a copied block can be pasted again. Other handlers edit a stored format blob through
 * ConditionalFormatForm and save it to the STABLEDESC record, and narrow a lookup control's query
 * to the current record. The remaining static one-line helpers cast an object argument to a
 * Windows Forms type, then set one property, add a handler or add a range of items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ConditionalFormatting;
using DbMapping;
using ElleTix.Sys;

namespace App.TableDesigner
{
    internal partial class BindingAccessors : UserControl
    {
        /// <summary>
        /// Builds one text line per selected grid row, then puts the whole text on the clipboard in
        /// a single call once every row has been read.
        /// </summary>
        private void CopyGridToClipboard(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            // The selection comes from GetSelectedRows on BackingBuffer; each item is treated as a
            // DataGridViewRow.
            IEnumerator rows = (IEnumerator)GetBaseCollectionEnumerator(GetSelectedRows(BackingBuffer));
            try
            {
                while (MoveEnumeratorNext(rows))
                {
                    DataGridViewRow gridRow = (DataGridViewRow)GetEnumeratorCurrent(rows);
                    // The row's DataBoundItem is taken as a DataRowView and unwrapped to its
                    // DataRow, so the values come from the bound table rather than from the
                    // displayed cell text.
                    DataRow row = (DataRow)GetDataRowViewRow(GetRowDataBoundItem(gridRow) as DataRowView);
                    // Fifteen slots hold eight column values with a tab between each pair, e.g.
                    // "Name\tNAME\t...\tFalse", with no tab after the last value.
                    string[] fields = new string[15];
                    fields[0] = GetRowValue(row, "CAPTION").ToString();
                    fields[1] = "\t";
                    fields[2] = GetRowValue(row, "TENCOT").ToString();
                    fields[3] = "\t";
                    fields[4] = GetRowValue(row, "DULIEU").ToString();
                    fields[5] = "\t";
                    fields[6] = GetRowValue(row, "CONTROLTYPE").ToString();
                    fields[7] = "\t";
                    fields[8] = GetRowValue(row, "FORMAT").ToString();
                    fields[9] = "\t";
                    fields[10] = GetRowValue(row, "REFTABLEID").ToString();
                    fields[11] = "\t";
                    fields[12] = GetRowValue(row, "ALLOWEMPTY").ToString();
                    fields[13] = "\t";
                    fields[14] = GetRowValue(row, "ALLOWDUPLICATE").ToString();
                    // The joined line is appended to the builder; the paste handler splits lines
                    // on '\n' to read them back.
                    string line = (string)ConcatStringArray(fields);
                    AppendLineToBuilder(builder, line);
                }
            }
            finally
            {
                // Disposes the enumerator if it supports IDisposable, just as a foreach loop
                // would, even when a row cast throws.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            try
            {
                // Any exception from setting the clipboard is caught and discarded, so a failed
                // copy leaves the clipboard as it was and shows no message.
                SetClipboardText(builder.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns each clipboard line that has exactly eight tab-separated fields into a new row of
        /// the table behind ScrollBarInfo, using the same column order the copy handler writes.
        /// </summary>
        private void PasteRowsFromClipboard(object sender, EventArgs e)
        {
            object text = GetClipboardText();
            // Lines are split on '\n' only, so any '\r' before it stays at the end of the last
            // field of that line.
            string[] lines = (string[])SplitText(text, new char[] { '\n' });
            for (int index = 0; index < lines.Length; index++)
            {
                string line = lines[index];
                string[] fields = (string[])SplitText(line, new char[] { '\t' });
                // Lines with any other field count are skipped, e.g. an empty trailing line gives
                // one field and adds nothing.
                if (fields.Length != 8)
                    continue;
                // The new row comes from the table's own row factory, so it has that table's
                // schema; each field is assigned as a string.
                DataRow row = (DataRow)CreateTableRow(ScrollBarInfo);
                SetRowField(row, "CAPTION", fields[0]);
                SetRowField(row, "TENCOT", fields[1]);
                SetRowField(row, "DULIEU", fields[2]);
                SetRowField(row, "CONTROLTYPE", fields[3]);
                SetRowField(row, "FORMAT", fields[4]);
                SetRowField(row, "REFTABLEID", fields[5]);
                SetRowField(row, "ALLOWEMPTY", fields[6]);
                SetRowField(row, "ALLOWDUPLICATE", fields[7]);
                // Each accepted line adds one new row; no check is made against rows already in
                // the table.
                AddRowToCollection(GetTableRows(ScrollBarInfo), row);
            }
        }

        /// <summary>
        /// Opens ConditionalFormatForm on the format bytes held by DeviceContext; a result other
        /// than OK leaves everything unchanged.
        /// </summary>
        private void ImportTemplate(object sender, EventArgs e)
        {
            ConditionalFormatForm form = new ConditionalFormatForm((byte[])GetStableDescFormat(DeviceContext));
            if (ShowFormDialog(form) != DialogResult.OK)
                return;
            // The edited result is stored back on DeviceContext first, so the later copy into the
            // new record row reads the edited value.
            SetStableDescFormatBytes(DeviceContext, ReadWrappedTable(form));
            // A STABLEDESCRow is built from DeviceContext's id, given the format bytes and passed
            // to UpdateStableDescRow to be saved.
            STABLEDESCRow descRow = new STABLEDESCRow((string)GetRowId(DeviceContext));
            SetStableDescFormatBytes(descRow, GetStableDescFormat(DeviceContext));
            UpdateStableDescRow(descRow);
        }

        /// <summary>
        /// Shapes the lookup query: the SELECT yields ID, CAPTION as NAME and STATUS, with constant
        /// empty SIMAGEID and PARENTID and ITEMTYPE 0.
        /// </summary>
        private void ApplyLookupFilter(object sender, CustomLoadDataArgs e)
        {
            e.Select = "ID, '' AS SIMAGEID, '' AS PARENTID, CAPTION AS NAME, STATUS, 0 AS ITEMTYPE";
            // Appends to the existing Where a match on the current record's id and on three
            // control types; quotes in the id are doubled, so AB'C becomes 'AB''C' inside the
            // literal.
            e.Where = (string)ConcatFourStrings(e.Where, " AND STABLEDESCID = '", Convert.ToString(GetRowId(DeviceContext)).Replace("'", "''"), "' AND (CONTROLTYPE = 'Number' OR CONTROLTYPE = 'Text' OR CONTROLTYPE = 'Date')");
        }

        /// <summary>
        /// Throws InvalidCastException if the target does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object target) => ((IDisposable)target).Dispose();

        /// <summary>
        /// Lets static code reach the protected base Dispose of a BindingAccessors instance through
        /// its private wrapper.
        /// </summary>
        internal static void DisposeContainer(object target, bool disposing) => ((BindingAccessors)target).DisposeControl(disposing);

        private void DisposeControl(bool disposing) => base.Dispose(disposing);

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControlLayout(object target) => ((Control)target).SuspendLayout();

        internal static void BeginInitialize(object target) => ((ISupportInitialize)target).BeginInit();

        internal static void SuspendControlLayoutScope(object target) => ((Control)target).SuspendLayout();

        internal static void SetControlFont(object target, object value) => ((Control)target).Font = (Font)value;

        internal static object GetToolStripItems(object target) => ((ToolStrip)target).Items;

        internal static void AddToolStripItems(object target, object value) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])value);

        internal static void SetControlLocation(object target, Point value) => ((Control)target).Location = value;

        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        internal static void SetTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        internal static void SetControlText(object target, object value) => ((Control)target).Text = (string)value;

        /// <summary>
        /// Each GetResourceItem helper returns one image from the ElleTix.Sys resources for use as
        /// a toolbar or control image.
        /// </summary>
        internal static System.Drawing.Image GetResourceItem1()
        {
            return ElleTix.Sys.Properties.Resources.Add;
        }

        internal static void SetToolStripImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;

        internal static Color MagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetImageTransparentColor(object target, Color value) => ((ToolStripItem)target).ImageTransparentColor = value;

        internal static void SetToolStripItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        internal static void SetToolStripItemTooltip(object target, object value) => ((ToolStripItem)target).ToolTipText = (string)value;

        internal static void AddToolStripItemClick(object target, object handler) => ((ToolStripItem)target).Click += (EventHandler)handler;

        internal static void SetToolStripItemEnabled(object target, bool value) => ((ToolStripItem)target).Enabled = value;

        internal static System.Drawing.Image GetResourceItem2()
        {
            return ElleTix.Sys.Properties.Resources.Delete;
        }

        internal static System.Drawing.Image GetResourceItem3()
        {
            return ElleTix.Sys.Properties.Resources.save;
        }

        /// <summary>
        /// Looks up a named object in the given ResourceManager; the result type depends on the
        /// resource.
        /// </summary>
        internal static object GetResourceObject(object manager, object name) => ((ResourceManager)manager).GetObject((string)name);

        internal static System.Drawing.Image GetResourceItem4()
        {
            return ElleTix.Sys.Properties.Resources.EoB9R4nvFA();
        }

        internal static System.Drawing.Image GetResourceItem5()
        {
            return ElleTix.Sys.Properties.Resources.bFiRL8YhK1();
        }

        internal static void SetToolStripItemVisible(object target, bool value) => ((ToolStripItem)target).Visible = value;

        internal static System.Drawing.Image GetResourceItem6()
        {
            return ElleTix.Sys.Properties.Resources.ColorImage();
        }

        /// <summary>
        /// Timer here resolves to System.Windows.Forms.Timer, the only Timer among the imported
        /// namespaces.
        /// </summary>
        internal static void SetTimerEnabled(object target, bool value) => ((Timer)target).Enabled = value;

        internal static void AddTimerTickHandler(object target, object handler) => ((Timer)target).Tick += (EventHandler)handler;

        internal static object GetChildControls(object target) => ((Control)target).Controls;

        internal static void AddChildControl(object target, object control) => ((Control.ControlCollection)target).Add((Control)control);

        internal static void SetControlDock(object target, DockStyle value) => ((Control)target).Dock = value;

        internal static void SetControlAutoSize(object target, bool value) => ((Control)target).AutoSize = value;

        internal static Color TransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object target, Color value) => ((Control)target).BackColor = value;

        internal static void SetButtonVisualStyleBackColor(object target, bool value) => ((ButtonBase)target).UseVisualStyleBackColor = value;

        internal static Color WhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Subscribes the handler to No1LookupEdit.CustomLoadData, the event whose arguments
        /// ApplyLookupFilter fills in.
        /// </summary>
        internal static void AddCustomLoadDataHandler(object target, object handler) => ((No1LookupEdit)target).CustomLoadData += (CustomLoadDataHandler)handler;

        internal static void SetControlVisible(object target, bool value) => ((Control)target).Visible = value;

        internal static void SetComboBoxDropDownStyle(object target, ComboBoxStyle value) => ((ComboBox)target).DropDownStyle = value;

        /// <summary>
        /// Sets EditValue on a No1ComboBox; the target must be that exact control type, not any
        /// ComboBox.
        /// </summary>
        internal static void SetComboEditValue(object target, object value) => ((No1ComboBox)target).EditValue = value;

        internal static void SetFormattingEnabled(object target, bool value) => ((ListControl)target).FormattingEnabled = value;

        internal static object GetComboBoxItems(object target) => ((ComboBox)target).Items;

        internal static void AddComboBoxItems(object target, object items) => ((ComboBox.ObjectCollection)target).AddRange((object[])items);

        /// <summary>
        /// Sets the LockEvent property of a No1ComboBox.
        /// </summary>
        internal static void SetComboLockEvent(object target, bool value) => ((No1ComboBox)target).LockEvent = value;

        internal static void SetControlEnabled(object target, bool value) => ((Control)target).Enabled = value;

        internal static void AddCheckedChangedHandler(object target, object handler) => ((CheckBox)target).CheckedChanged += (EventHandler)handler;

        internal static void SetTextBoxReadOnly(object target, bool value) => ((TextBoxBase)target).ReadOnly = value;

        /// <summary>
        /// Each grid helper casts its target to DataGridView, so passing another control throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetAllowUserToAddRows(object target, bool value) => ((DataGridView)target).AllowUserToAddRows = value;

        internal static void SetAllowUserToDeleteRows(object target, bool value) => ((DataGridView)target).AllowUserToDeleteRows = value;

        internal static void SetAllowUserToResizeRows(object target, bool value) => ((DataGridView)target).AllowUserToResizeRows = value;

        internal static void SetGridBackgroundColor(object target, Color value) => ((DataGridView)target).BackgroundColor = value;

        internal static void SetGridBorderStyle(object target, BorderStyle value) => ((DataGridView)target).BorderStyle = value;

        internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value) => ((DataGridView)target).ColumnHeadersHeightSizeMode = value;

        internal static object GetGridColumns(object target) => ((DataGridView)target).Columns;

        internal static void AddGridColumns(object target, object columns) => ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])columns);

        internal static void SetContextMenuStrip(object target, object menu) => ((Control)target).ContextMenuStrip = (ContextMenuStrip)menu;

        internal static void SetGridEditMode(object target, DataGridViewEditMode value) => ((DataGridView)target).EditMode = value;

        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value) => ((DataGridView)target).SelectionMode = value;

        /// <summary>
        /// The handler argument must already be a DataGridViewCellEventHandler; any other delegate
        /// type makes the cast throw.
        /// </summary>
        internal static void AddCellValueChangedHandler(object target, object handler) => ((DataGridView)target).CellValueChanged += (DataGridViewCellEventHandler)handler;

        internal static void AddCellMouseClickHandler(object target, object handler) => ((DataGridView)target).CellMouseClick += (DataGridViewCellMouseEventHandler)handler;

        internal static void AddCellFormattingHandler(object target, object handler) => ((DataGridView)target).CellFormatting += (DataGridViewCellFormattingEventHandler)handler;
    }
}
