/*
 * Adds to the quick-add form an export handler, a handler that removes rows from the grid's bound
 * table, and a long set of static one-line wrappers. The export handler either hands off to an
 * Excel import or writes the grid's column captions as a header row to a new .xls workbook. The
 * row handler drops rows flagged in the SYSTEM_ERROR column. Each wrapper casts an object argument
 * to a WinForms, Krypton, ISupportInitialize or ResourceManager type and then sets one property,
 * adds one handler or makes one call, so a wrong argument type fails with an InvalidCastException
 * inside the wrapper. The layout wrappers follow the WinForms pairing rules: EndInit must follow
 * BeginInit, and ResumeLayout must follow SuspendLayout on the same object, with the property
 * setters in between.
 */
using ElleTix.Sys;
using ElleTix.Sys.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.QuickAdd
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Drives the export menu from the result of the ChonFileHayXuatFileMau dialog. OK hands
        /// off to ImportExcelFile, Ignore and Retry both lead to a header-only workbook export, and
        /// any other result ends the handler with no effect. Ignore and Retry differ only in the
        /// column loop below. Like every method here, it is marked NoInlining, so the JIT keeps it
        /// as its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportClick(object c, EventArgs e)
        {
            ChonFileHayXuatFileMau chooser = new ChonFileHayXuatFileMau();
            // ShowFormDialog returns the chooser's result, and that result alone selects the
            // branch taken below.
            System.Windows.Forms.DialogResult dialogResult = ShowFormDialog(chooser);
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ImportExcelFile();
                return;
            }
            // Only Ignore and Retry continue past here; Cancel, Abort, None and the other results
            // return at once.
            if (dialogResult != System.Windows.Forms.DialogResult.Ignore && dialogResult != System.Windows.Forms.DialogResult.Retry)
            {
                return;
            }
            System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            SetFileFilter(saveDialog, "Excel file (*.xls)|*.xls;");
            // Cancelling the save dialog ends the handler before any workbook is created, so
            // nothing is written.
            if (ShowCommonDialog(saveDialog) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The new workbook's sheet at index 0 receives the header row; no grid data rows are
            // written, only column captions.
            Aspose.Cells.Workbook workbook = new Aspose.Cells.Workbook();
            Aspose.Cells.Worksheet worksheet = (Aspose.Cells.Worksheet)GetWorksheet(GetWorksheets(workbook), 0);
            // columnIndex counts only the columns actually written, so skipped columns leave no
            // gaps between header cells.
            int columnIndex = 0;
            foreach (No1GridColumn gridColumn in ((No1DataGrid)dataGrid).Columns)
            {
                // Hidden columns are skipped unless the chooser returned Ignore. Example: columns
                // A visible, B hidden, C visible; with Retry the sheet gets A in column 0 and C in
                // column 1, while with Ignore it gets A, B and C in columns 0, 1 and 2.
                if (!IsBandVisible(GetGridViewColumn(gridColumn)) && dialogResult != System.Windows.Forms.DialogResult.Ignore)
                {
                    continue;
                }
                // Captions go into row 0, one cell per kept column, in the grid's column order.
                Aspose.Cells.Cell cell = (Aspose.Cells.Cell)GetCellAt(GetWorksheetCells(worksheet), 0, columnIndex);
                SetCellRawValue(cell, GetColumnCaption(gridColumn));
                columnIndex++;
            }
            // Only saving and the optional open step sit inside the try; errors while building the
            // header row are not caught here.
            try
            {
                // The same chosen path is used for saving and, on a Yes answer, for StartProcess.
                SaveWorkbook(workbook, GetFileName(saveDialog));
                // The yes/no prompt appears only after a successful save, and only a Yes answer
                // passes the saved path to StartProcess.
                if (ShowYesNoMessage("Bạn có muốn mở file đã xuất không?") == System.Windows.Forms.DialogResult.Yes)
                {
                    StartProcess(GetFileName(saveDialog));
                }
            }
            catch (Exception ex)
            {
                // A failure from saving or starting the file is shown as a warning built from the
                // exception, instead of propagating out of the click handler.
                ShowWarning(GetErrorMessage(ex));
            }
        }

        /// <summary>
        /// Removes each row of the grid's bound DataTable whose SYSTEM_ERROR value converts to
        /// true; rows holding DBNull or a false value stay. The bound source is read with as, so a
        /// source that is not a DataTable yields null for table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveErrorRows(object c, EventArgs e)
        {
            DataTable table = GetGridDataSource(dataSource) as DataTable;
            // The loop runs from the last row down to 0 because each removal shifts the later rows
            // up. Example: rows 0 to 3 with rows 1 and 2 flagged; at index 2 row 2 is removed,
            // then index 1 still points at the original row 1, which is also removed. Counting
            // upward would skip the row that slides into a removed slot.
            for (int index = GetDataCount(GetTableRows(table)) - 1; index >= 0; index--)
            {
                DataRow row = (DataRow)GetDataRow(GetTableRows(table), index);
                // DBNull is checked first so that ToBool never receives a missing value; such rows
                // count as not flagged.
                if (GetDataRowValue(row, "SYSTEM_ERROR") == System.DBNull.Value)
                {
                    continue;
                }
                if (ToBool(GetDataRowValue(row, "SYSTEM_ERROR")))
                {
                    RemoveDataRowAt(GetTableRows(table), index);
                }
            }
        }

        /// <summary>
        /// Calls IDisposable.Dispose on the argument; an argument that does not implement
        /// IDisposable fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// Calls the Dispose(bool) overload of a Krypton form, passing the flag unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeKryptonForm(object c, bool e)
        {
            ((ComponentFactory.Krypton.Toolkit.KryptonForm)c).Dispose(e);
        }

        /// <summary>
        /// Returns the Type for a runtime type handle, the same lookup that typeof performs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Starts an ISupportInitialize batch; EndInitObject must follow on the same object once
        /// its properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        /// <summary>
        /// Suspends layout on a control so a run of property setters does not re-lay it out after
        /// each change; a ResumeControlLayout call must balance it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        /// <summary>
        /// Makes the same call as SuspendControlLayout. WinForms counts nested suspends, so each
        /// suspend needs its own resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutAgain(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles e)
        {
            ((System.Windows.Forms.Control)c).Anchor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point e)
        {
            ((System.Windows.Forms.Control)c).Location = e;
        }

        /// <summary>
        /// The value is cast to string, so a non-string argument fails, while null passes through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size e)
        {
            ((System.Windows.Forms.Control)c).Size = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int e)
        {
            ((System.Windows.Forms.Control)c).TabIndex = e;
        }

        /// <summary>
        /// Uses the same string cast rule as SetName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Text = (string)e;
        }

        /// <summary>
        /// Accepts any ButtonBase, so buttons, check boxes and radio buttons all work here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool e)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = e;
        }

        /// <summary>
        /// The second argument must be an EventHandler delegate. Calling this twice with the same
        /// handler subscribes it twice, so it then runs twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Click += (EventHandler)e;
        }

        /// <summary>
        /// Sets the result a button gives its form when clicked in a modal dialog; only Button is
        /// accepted, not other ButtonBase types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, System.Windows.Forms.DialogResult e)
        {
            ((System.Windows.Forms.Button)c).DialogResult = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color e)
        {
            ((System.Windows.Forms.Control)c).BackColor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).AutoSize = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Font = (Font)e;
        }

        /// <summary>
        /// Builds an opaque color from red, green and blue with alpha 255. Each value must be 0 to
        /// 255, or Color.FromArgb throws. Example: (255, 0, 0) gives opaque red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorFromArgb(int c, int e, int g)
        {
            return Color.FromArgb(c, e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color e)
        {
            ((System.Windows.Forms.Control)c).ForeColor = e;
        }

        /// <summary>
        /// Controls whether the DataGridView shows the extra empty row for new entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object c, bool e)
        {
            ((DataGridView)c).AllowUserToAddRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToOrderColumns(object c, bool e)
        {
            ((DataGridView)c).AllowUserToOrderColumns = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object c, bool e)
        {
            ((DataGridView)c).AllowUserToResizeRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object c, Color e)
        {
            ((DataGridView)c).BackgroundColor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, BorderStyle e)
        {
            ((DataGridView)c).BorderStyle = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode e)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidthSizeMode(object c, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode e)
        {
            ((DataGridView)c).RowHeadersWidthSizeMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object c, DataGridViewSelectionMode e)
        {
            ((DataGridView)c).SelectionMode = e;
        }

        /// <summary>
        /// The handler must be a DataGridViewCellFormattingEventHandler; it runs each time a cell
        /// value is formatted for display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellFormattingHandler(object c, object e)
        {
            ((DataGridView)c).CellFormatting += (DataGridViewCellFormattingEventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object c, object e)
        {
            ((System.Windows.Forms.Control)c).KeyDown += (KeyEventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectionChangedHandler(object c, object e)
        {
            ((DataGridView)c).SelectionChanged += (EventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object c, bool e)
        {
            ((ScrollableControl)c).AutoScroll = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle e)
        {
            ((System.Windows.Forms.Control)c).Dock = e;
        }

        /// <summary>
        /// Returns the tool strip's item collection as object, in the form AddRangeToolStripItems
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((ToolStrip)c).Items;
        }

        /// <summary>
        /// Adds the items in array order; the second argument must be a ToolStripItem array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeToolStripItems(object c, object e)
        {
            ((ToolStripItemCollection)c).AddRange((ToolStripItem[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object e)
        {
            ((ToolStripItem)c).Name = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, Size e)
        {
            ((ToolStripItem)c).Size = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object e)
        {
            ((ToolStripItem)c).Text = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object c, bool e)
        {
            ((ToolStripItem)c).AutoSize = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemFont(object c, object e)
        {
            ((ToolStripItem)c).Font = (Font)e;
        }

        /// <summary>
        /// Only a ToolStripTextBox is accepted; the alignment applies to its hosted text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxTextAlign(object c, System.Windows.Forms.HorizontalAlignment e)
        {
            ((ToolStripTextBox)c).TextBoxTextAlign = e;
        }

        /// <summary>
        /// Returns the Add entry of the project's resources as object, in the form
        /// SetToolStripItemImage expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppResourceImage()
        {
            return Resources.Add;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object e)
        {
            ((ToolStripItem)c).Image = (Image)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this color in the item's image are drawn transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageTransparentColor(object c, Color e)
        {
            ((ToolStripItem)c).ImageTransparentColor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object c, object e)
        {
            ((ToolStripItem)c).Click += (EventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object c, bool e)
        {
            ((ToolStripItem)c).Enabled = e;
        }

        /// <summary>
        /// Returns the Delete entry of the project's resources as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppResourceIcon()
        {
            return Resources.Delete;
        }

        /// <summary>
        /// Returns the Paste entry of the project's resources as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppResourceBitmap()
        {
            return Resources.Paste;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemToolTipText(object c, object e)
        {
            ((ToolStripItem)c).ToolTipText = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppResourceCursor()
        {
            return Resources.lUoPJPeNFK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).Visible = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMaroonColor()
        {
            return Color.Maroon;
        }

        /// <summary>
        /// Returns the control's child collection as object, in the form AddControlToCollection
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        /// <summary>
        /// Adds a child control. A control that already has a parent is moved into this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object c, object e)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        }

        /// <summary>
        /// Looks up a named resource with ResourceManager.GetObject, which can return any object
        /// type, not only strings, and returns null when the name is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object c, object e)
        {
            return ((System.Resources.ResourceManager)c).GetObject((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object c, object e)
        {
            ((PictureBox)c).Image = (Image)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object c, PictureBoxSizeMode e)
        {
            ((PictureBox)c).SizeMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object c, int e)
        {
            ((PictureBox)c).TabIndex = e;
        }

        /// <summary>
        /// A TabStop of false keeps the picture box out of the keyboard focus order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object c, bool e)
        {
            ((PictureBox)c).TabStop = e;
        }

        /// <summary>
        /// Sets the dimensions the form was designed at; together with AutoScaleMode, these let
        /// WinForms scale the layout to the current font or DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF e)
        {
            ((ContainerControl)c).AutoScaleDimensions = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e)
        {
            ((ContainerControl)c).AutoScaleMode = e;
        }

        /// <summary>
        /// Sets the size of the form's inner area, which excludes the border and title bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size e)
        {
            ((System.Windows.Forms.Form)c).ClientSize = e;
        }

        /// <summary>
        /// Has the same body as GetControlControls and returns the form's child collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool e)
        {
            ((System.Windows.Forms.Form)c).ShowIcon = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object c, bool e)
        {
            ((System.Windows.Forms.Form)c).ShowInTaskbar = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition e)
        {
            ((System.Windows.Forms.Form)c).StartPosition = e;
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler; it can cancel the close through its event
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object e)
        {
            ((System.Windows.Forms.Form)c).FormClosing += (FormClosingEventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddActivatedHandler(object c, object e)
        {
            ((System.Windows.Forms.Form)c).Activated += (EventHandler)e;
        }

        /// <summary>
        /// Ends the ISupportInitialize batch begun by BeginInitObject, so the component can apply
        /// its deferred settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitObject(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        /// <summary>
        /// Decrements the layout suspend count; passing true also performs any pending layout once
        /// the count reaches zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(e);
        }

        /// <summary>
        /// Forces an immediate layout pass of the control and its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout and can balance SuspendControlLayoutAgain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(e);
        }

    }

}
