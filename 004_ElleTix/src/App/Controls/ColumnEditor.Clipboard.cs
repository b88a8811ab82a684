/*
 * Handlers on ColumnEditor move rows between the grid's selection and the clipboard as
 * tab-separated text, edit a stored value through a ConditionalFormatForm and write it out through
 * a new STABLEDESCRow, and narrow a lookup's query. Copy writes eight fields per row in the same
 * order that paste reads them, so text copied here can be pasted back as new rows. The rest are
 * static one-line helpers that cast an object argument to a WinForms, ElleTix.Sys or resource type
 * and make a single property set, event subscription, collection call or resource read; they keep
 * no state.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;

using ElleTix.Sys;
using ElleTix.Sys.Properties;
using ConditionalFormatting;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {
        #region Event Handlers

        /// <summary>
        /// Copies the selected rows of the grid bound to bindingSource2, one text line per row; it
        /// reads only the DataRow behind each grid row, so the grid's column order and visibility
        /// do not change the output.
        /// </summary>
        private void CopyRowsToClipboard(object c, EventArgs e)
        {
            // AppendLine ends each row with Environment.NewLine, "\r\n" on Windows, which
            // PasteRowsFromText undoes by splitting on '\n' and trimming '\r'.
            StringBuilder sb = new StringBuilder();
            // The result of GetSelectedRows is cast to IEnumerable and each element to
            // DataGridViewRow by the foreach, so any other element type throws
            // InvalidCastException.
            foreach (DataGridViewRow row in (IEnumerable)GetSelectedRows(bindingSource2))
            {
                // DataBoundItem must be a DataRowView; for any other item the as cast yields null
                // and reading Row throws.
                DataRow r = (row.DataBoundItem as DataRowView).Row;
                // Eight values with seven tabs between them; this order is the contract with
                // PasteRowsFromText, which maps arr2[0] to CAPTION through arr2[7] to
                // ALLOWDUPLICATE, so a field added or moved here must change there too. DBNull
                // renders as an empty string, leaving an empty field between two tabs.
                string[] arr = { 
                    r["CAPTION"].ToString(), 
                    "\t", 
                    r["TENCOT"].ToString(), 
                    "\t", 
                    r["DULIEU"].ToString(), 
                    "\t", 
                    r["CONTROLTYPE"].ToString(), 
                    "\t", 
                    r["FORMAT"].ToString(), 
                    "\t", 
                    r["REFTABLEID"].ToString(), 
                    "\t", 
                    r["ALLOWEMPTY"].ToString(), 
                    "\t", 
                    r["ALLOWDUPLICATE"].ToString()
                };
                string s = String.Concat(arr);
                sb.AppendLine(s);
            }
            // Clipboard.SetText throws ArgumentNullException for an empty string, which an empty
            // selection produces, and ExternalException when the clipboard is held elsewhere; the
            // empty catch drops both, so the command then does nothing.
            try { Clipboard.SetText(sb.ToString()); }
            catch { }
        }

        /// <summary>
        /// Adds one new row to the table from cachedValue49 for each clipboard line in the copy
        /// format, reading lines in order so pasted rows keep the copied order.
        /// </summary>
        private void PasteRowsFromText(object c, EventArgs e)
        {
            // Splitting on '\n' alone handles both "\n" and "\r\n" endings, the '\r' being trimmed
            // per line below; text ending in a newline yields a final empty element, and an empty
            // clipboard yields one empty line.
            string[] arr = Clipboard.GetText().Split('\n'), arr2;
            DataRow r;
            int i = 0;
            while (i < arr.Length)
            {
                // i is advanced inside the indexer, so the continue below moves on to the next
                // line instead of retrying this one.
                arr2 = arr[i++].TrimEnd('\r').Split('\t');
                // Only lines with exactly eight tab-separated fields are accepted; the empty last
                // line and text with any other field count are skipped without a message. Example:
                // "A\tB" splits into two fields and is skipped.
                if (arr2.Length != 8) continue;
                // The new row from NewTableRow is cast to DataRow and filled with the raw
                // clipboard strings before it is added.
                r = (DataRow)NewTableRow(cachedValue49);
                r["CAPTION"] = arr2[0];
                r["TENCOT"] = arr2[1];
                r["DULIEU"] = arr2[2];
                r["CONTROLTYPE"] = arr2[3];
                r["FORMAT"] = arr2[4];
                r["REFTABLEID"] = arr2[5];
                r["ALLOWEMPTY"] = arr2[6];
                r["ALLOWDUPLICATE"] = arr2[7];
                // Each accepted line is added before the next is read, so an exception on a later
                // line leaves the rows already added in place.
                AddRowToCollection(GetTableRows(cachedValue49), r);
            }
        }

        /// <summary>
        /// Opens ConditionalFormatForm on the byte array GetTableFormat returns for cachedValue52
        /// and, only when the dialog returns OK, stores the form's result and writes it through a
        /// new STABLEDESCRow.
        /// </summary>
        private void ImportDescriptionFile(object c, EventArgs e)
        {
            // The value from GetTableFormat is cast to byte[]; a non-null value of another type
            // throws InvalidCastException before the form opens.
            ConditionalFormatForm f = new ConditionalFormatForm((byte[])GetTableFormat(cachedValue52));
            // Any result other than OK leaves cachedValue52 and the stored record unchanged.
            if (ShowModalDialog(f) != DialogResult.OK) return;

            // The form's value goes into cachedValue52 first, because the next steps read it back
            // from there through GetTableFormat.
            SetTableFormat(cachedValue52, ReadSourceText(f));
            // The new row is built from the id GetStableDescId returns for cachedValue52, cast to
            // string.
            DbMapping.STABLEDESCRow r = new DbMapping.STABLEDESCRow((string)GetStableDescId(cachedValue52));
            SetTableFormat(r, GetTableFormat(cachedValue52));
            // CommitTableDescRow runs last, after the value has been copied onto r.
            CommitTableDescRow(r);
        }

        /// <summary>
        /// CustomLoadData handler that shapes the lookup query: Select yields ID, CAPTION as NAME
        /// and STATUS, with constant values for SIMAGEID, PARENTID and ITEMTYPE.
        /// </summary>
        private void ApplyLookupFilter(object c, CustomLoadDataArgs e)
        {
            e.Select = "ID, '' AS SIMAGEID, '' AS PARENTID, CAPTION AS NAME, STATUS, 0 AS ITEMTYPE";
            // Appends to the existing Where, which must already hold a condition for the leading
            // AND to be valid. The id goes into a quoted SQL literal with each single quote
            // doubled, so O'B becomes 'O''B'; rows are further limited to CONTROLTYPE Number, Text
            // or Date.
            e.Where += " AND STABLEDESCID = '" + Convert.ToString(GetStableDescId(cachedValue52)).Replace("'", "''") + "' AND (CONTROLTYPE = 'Number' OR CONTROLTYPE = 'Text' OR CONTROLTYPE = 'Date')";
        }

        #endregion

        /// <summary>
        /// Each helper from here on casts its object argument to one type and makes one member
        /// call; a wrong type throws InvalidCastException. NoInlining keeps every helper as a
        /// separate method call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeResource(object c)=>((System.IDisposable)c).Dispose();
/// <summary>
/// Reaches ColumnEditor's protected Dispose(bool) from a static method, passing the bool on
/// unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeContainer(object c, bool e)=>((ColumnEditor)c).Dispose(e);
/// <summary>
/// AlwaysTrue and AlwaysFalse return constants and read no state.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysTrue()=>true;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysFalse()=>false;
/// <summary>
/// Wraps Type.GetTypeFromHandle, which maps a RuntimeTypeHandle to its Type.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Type GetTypeFromHandle(RuntimeTypeHandle c){return System.Type.GetTypeFromHandle(c);}
/// <summary>
/// Layout stays suspended until a matching ResumeLayout on the same control;
/// SuspendControlLayoutPass makes the same call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SuspendControlLayout(object c)=>((System.Windows.Forms.Control)c).SuspendLayout();
/// <summary>
/// BeginInit on an ISupportInitialize component is meant to be paired with a later EndInit.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BeginComponentInit(object c)=>((System.ComponentModel.ISupportInitialize)c).BeginInit();
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SuspendControlLayoutPass(object c)=>((System.Windows.Forms.Control)c).SuspendLayout();
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlFont(object c, object e)=>((System.Windows.Forms.Control)c).Font=(System.Drawing.Font)e;
/// <summary>
/// Returns the ToolStrip's live Items collection as object, for AddToolStripItems to cast back to
/// ToolStripItemCollection.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetToolStripItems(object c)=>((System.Windows.Forms.ToolStrip)c).Items;
/// <summary>
/// The argument must be a ToolStripItem[]; AddRange adds the items in array order.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolStripItems(object c, object e)=>((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])e);
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlLocation(object c, System.Drawing.Point e)=>((System.Windows.Forms.Control)c).Location=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(object c, object e)=>((System.Windows.Forms.Control)c).Name=(System.String)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlSize2(object c, System.Drawing.Size e)=>((System.Windows.Forms.Control)c).Size=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlTabIndex(object c, System.Int32 e)=>((System.Windows.Forms.Control)c).TabIndex=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlText(object c, object e)=>((System.Windows.Forms.Control)c).Text=(System.String)e;
/// <summary>
/// The resource getters return Resources.Add, Delete and save, or the results of its c2NPP0K0Uy,
/// Xpp7Soxyl2 and ColorImage methods, typed as object for a cast at the call site, as
/// SetToolStripItemImage does.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource1(){return ElleTix.Sys.Properties.Resources.Add;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemImage(object c, object e)=>((System.Windows.Forms.ToolStripItem)c).Image=(System.Drawing.Image)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetMagentaColor(){return System.Drawing.Color.Magenta;}
/// <summary>
/// With the magenta from GetMagentaColor set here, magenta pixels of the item image are drawn
/// transparent.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemImageTransparentColor(object c, System.Drawing.Color e)=>((System.Windows.Forms.ToolStripItem)c).ImageTransparentColor=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemName(object c, object e)=>((System.Windows.Forms.ToolStripItem)c).Name=(System.String)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemSize(object c, System.Drawing.Size e)=>((System.Windows.Forms.ToolStripItem)c).Size=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemText(object c, object e)=>((System.Windows.Forms.ToolStripItem)c).Text=(System.String)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemToolTipText(object c, object e)=>((System.Windows.Forms.ToolStripItem)c).ToolTipText=(System.String)e;
/// <summary>
/// Uses +=, so each call adds one more subscription; subscribing the same handler twice runs it
/// twice per click.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolStripItemClick(object c, object e)=>((System.Windows.Forms.ToolStripItem)c).Click+=(System.EventHandler)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemEnabled(object c, System.Boolean e)=>((System.Windows.Forms.ToolStripItem)c).Enabled=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource2(){return ElleTix.Sys.Properties.Resources.Delete;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource3(){return ElleTix.Sys.Properties.Resources.save;}
/// <summary>
/// ResourceManager.GetObject looks the name up for the current UI culture and returns null when no
/// resource has that name.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetResourceObjectByName(object c, object e)=>((System.Resources.ResourceManager)c).GetObject((System.String)e);
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource4(){return ElleTix.Sys.Properties.Resources.c2NPP0K0Uy();}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource5(){return ElleTix.Sys.Properties.Resources.Xpp7Soxyl2();}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemVisible(object c, System.Boolean e)=>((System.Windows.Forms.ToolStripItem)c).Visible=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLibraryResource6(){return ElleTix.Sys.Properties.Resources.ColorImage();}
/// <summary>
/// Setting Enabled true starts the WinForms Timer and false stops it; AddTimerTick only subscribes
/// and does not start it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTimerEnabled(object c, System.Boolean e)=>((System.Windows.Forms.Timer)c).Enabled=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddTimerTick(object c, object e)=>((System.Windows.Forms.Timer)c).Tick+=(System.EventHandler)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControlControls(object c)=>((System.Windows.Forms.Control)c).Controls;
/// <summary>
/// Pairs with GetControlControls: adding a control to a parent's ControlCollection sets that
/// control's Parent.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlToCollection(object c, object e)=>((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlDock(object c, System.Windows.Forms.DockStyle e)=>((System.Windows.Forms.Control)c).Dock=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlAutoSize(object c, System.Boolean e)=>((System.Windows.Forms.Control)c).AutoSize=e;
/// <summary>
/// Color.Transparent is accepted as BackColor only by controls that support a transparent back
/// color; others throw ArgumentException when it is set.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetTransparentColor(){return System.Drawing.Color.Transparent;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlBackColor(object c, System.Drawing.Color e)=>((System.Windows.Forms.Control)c).BackColor=e;
/// <summary>
/// With UseVisualStyleBackColor true, a button is drawn with the visual style background rather
/// than its BackColor.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetButtonUseVisualStyleBackColor(object c, System.Boolean e)=>((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetWhiteColor(){return System.Drawing.Color.White;}
/// <summary>
/// The delegate must be a CustomLoadDataHandler; as with the other += helpers, repeated calls add
/// repeated subscriptions.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddLookupEditCustomLoadData(object c, object e)=>((ElleTix.Sys.No1LookupEdit)c).CustomLoadData+=(ElleTix.Sys.CustomLoadDataHandler)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlVisible(object c, System.Boolean e)=>((System.Windows.Forms.Control)c).Visible=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboBoxDropDownStyle(object c, global::System.Windows.Forms.ComboBoxStyle e)=>((System.Windows.Forms.ComboBox)c).DropDownStyle=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboBoxEditValue(object c, object e)=>((ElleTix.Sys.No1ComboBox)c).EditValue=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetListControlFormattingEnabled(object c, System.Boolean e)=>((System.Windows.Forms.ListControl)c).FormattingEnabled=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetComboBoxItems(object c)=>((System.Windows.Forms.ComboBox)c).Items;
/// <summary>
/// The argument must be an object[]; the combo box shows each item through its ToString unless
/// formatting says otherwise.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddRangeComboBoxItems(object c, object e)=>((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((System.Object[])e);
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboBoxLockEvent(object c, System.Boolean value)=>((ElleTix.Sys.No1ComboBox)c).LockEvent=value;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlEnabled(object c, System.Boolean e)=>((System.Windows.Forms.Control)c).Enabled=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddCheckBoxCheckedChanged(object c, object e)=>((System.Windows.Forms.CheckBox)c).CheckedChanged+=(System.EventHandler)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTextBoxReadOnly(object c, System.Boolean e)=>((System.Windows.Forms.TextBoxBase)c).ReadOnly=e;
/// <summary>
/// AllowUserToAddRows false removes the empty new-row line at the bottom of the grid.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridAllowUserToAddRows(object c, System.Boolean e)=>((System.Windows.Forms.DataGridView)c).AllowUserToAddRows=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridAllowUserToDeleteRows(object c, System.Boolean e)=>((System.Windows.Forms.DataGridView)c).AllowUserToDeleteRows=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridAllowUserToResizeRows(object c, System.Boolean e)=>((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridBackgroundColor(object c, System.Drawing.Color e)=>((System.Windows.Forms.DataGridView)c).BackgroundColor=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridBorderStyle(object c, System.Windows.Forms.BorderStyle e)=>((System.Windows.Forms.DataGridView)c).BorderStyle=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode e)=>((System.Windows.Forms.DataGridView)c).ColumnHeadersHeightSizeMode=e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDataGridColumns(object c)=>((System.Windows.Forms.DataGridView)c).Columns;
/// <summary>
/// The argument must be a DataGridViewColumn[]; AddRange throws InvalidOperationException if any
/// column already belongs to a grid.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddRangeDataGridColumns(object c, object e)=>((System.Windows.Forms.DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])e);
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlContextMenuStrip(object c, object e)=>((System.Windows.Forms.Control)c).ContextMenuStrip=(System.Windows.Forms.ContextMenuStrip)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridEditMode(object c, System.Windows.Forms.DataGridViewEditMode e)=>((System.Windows.Forms.DataGridView)c).EditMode=e;
/// <summary>
/// FullColumnSelect and ColumnHeaderSelect throw InvalidOperationException while any column has
/// SortMode Automatic, so column sort modes must be set before this.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDataGridSelectionMode(object c, System.Windows.Forms.DataGridViewSelectionMode e)=>((System.Windows.Forms.DataGridView)c).SelectionMode=e;
/// <summary>
/// CellValueChanged fires once a cell edit is committed, not on each keystroke.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddDataGridCellValueChanged(object c, object e)=>((System.Windows.Forms.DataGridView)c).CellValueChanged+=(System.Windows.Forms.DataGridViewCellEventHandler)e;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddDataGridCellMouseClick(object c, object e)=>((System.Windows.Forms.DataGridView)c).CellMouseClick+=(System.Windows.Forms.DataGridViewCellMouseEventHandler)e;
    }
}
