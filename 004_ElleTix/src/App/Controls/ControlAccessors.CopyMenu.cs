using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FastColoredTextBoxNS;

namespace App.Controls
{
    internal partial class ControlAccessors : UserControl
    {
        #region Context Menu events

        /// <summary>
        /// Visibility is worked out again on every opening rather than kept in sync as the
        /// selection changes.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            SetToolItemVisible(clearButton, GetCurrentCell(dataGrid) != null);
            // Copy-rows and export share one condition, so they are always shown or hidden
            // together.
            SetToolItemVisible(copyRowsButton, GetBaseCollectionCount(GetSelectedRows(dataGrid)) > 0);
            SetToolItemVisible(exportButton, GetBaseCollectionCount(GetSelectedRows(dataGrid)) > 0);
            // The caption is rebuilt each time the menu opens so it shows the current cellText.
            // For a cellText of abc it reads "Sao chép 'abc'".
            SetToolItemText(copyMenuItem, ConcatThreeStrings("Sao chép '", cellText, "'"));
            SetToolItemVisible(extraSlot31, GetBaseCollectionCount(GetGridColumns(dataGrid)) > 0);
            // This item needs both a row selection and a non-empty extraSlot40. With either one
            // missing it stays hidden.
            SetToolItemVisible(extraSlot28, GetBaseCollectionCount(GetSelectedRows(dataGrid)) > 0 && GetStringLength(extraSlot40) > 0);
        }
        #endregion

        private void CopySelectedCellValue(object sender, EventArgs e)
        {
            // A null cell value gives an empty string here.
            TryWriteLog(Convert.ToString(GetCellValue(GetCurrentCell(dataGrid))));
        }

        private void CopyGridWithoutHeaders(object sender, EventArgs e)
        {
            CopyGridToClipboard(false);
        }

        private void CopyGridWithHeaders(object sender, EventArgs e)
        {
            CopyGridToClipboard(true);
        }

        /// <summary>
        /// Every value, including the last one in a line, is followed by a tab, and every line ends
        /// with a newline. For columns A and B with one row of 1 and 2, the result is "A\tB\t",
        /// newline, "1\t2\t", newline. With no rows selected this gives the header line alone, or
        /// an empty string when headers are left out.
        /// </summary>
        private void CopyGridToClipboard(bool includeHeader)
        {
            var sb = new StringBuilder();
            if (includeHeader)
            {
                foreach (DataGridViewColumn c in (IEnumerable)GetGridColumns(dataGrid))
                    AppendToBuilder(sb, ConcatStrings(GetColumnHeaderText(c), "\t"));
                AppendLineToBuilder(sb);
            }
            foreach (DataGridViewRow r in (IEnumerable)GetSelectedRows(dataGrid))
            {
                // Cells are read by column collection index, the same order the header loop uses,
                // so values line up under their headers. The column count is read again on each
                // pass.
                for (var i = 0; i < GetBaseCollectionCount(GetGridColumns(dataGrid)); i++)
                    AppendToBuilder(sb, ConcatStrings(Convert.ToString(GetCellValue(GetRowCellAt(GetRowCells(r), i))), "\t"));
                AppendLineToBuilder(sb);
            }
            TryWriteLog(sb.ToString());
        }

        private void CopySelectedText(object sender, EventArgs e)
        {
            TryWriteLog((string)cellText);
        }

        /// <summary>
        /// Unlike the grid copy, this leaves a tab after the last header and adds no line break.
        /// </summary>
        private void CopyColumnHeaders(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            foreach (DataGridViewColumn c in (IEnumerable)GetGridColumns(dataGrid))
                AppendToBuilder(sb, ConcatStrings(GetColumnHeaderText(c), "\t"));
            TryWriteLog(sb.ToString());
        }

        private void ApplyShowHeadersState(object sender, EventArgs e)
        {
            SetUiEnabled(tyqpko3exif);
        }

        private void ShowFlagDialog(object sender, EventArgs e)
        {
            // The null sender and empty string are passed on unchanged, together with tyqpko3exif.
            ApplyUiAction(null, "", tyqpko3exif);
        }

        private void OpenDialogHost(object sender, EventArgs e)
        {
            var form = new DialogHost.DialogContext(this);
            ShowFormDialog(form);
        }

        private void ResetTabSelection()
        {
            // Index 0 selects the first tab page.
            SetSelectedTabIndex(dXypkEPviva, 0);
        }

        /// <summary>
        /// These helpers take plain objects and cast them to the expected type. A target of the
        /// wrong type throws InvalidCastException, and a null target throws NullReferenceException
        /// once a member is used.
        /// </summary>
        internal static void DisposeObject(object target) => ((IDisposable)target).Dispose();

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void BeginInitialize(object target) => ((ISupportInitialize)target).BeginInit();

        /// <summary>
        /// Panel1 and Panel2 are returned as objects, so callers must cast them back before use.
        /// </summary>
        internal static object GetSplitterPanel1(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel1;

        internal static void SuspendLayoutPrimary(object target) => ((Control)target).SuspendLayout();

        internal static object GetSplitterPanel2(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel2;

        /// <summary>
        /// This has the same body as SuspendLayoutPrimary.
        /// </summary>
        internal static void SuspendLayoutSecondary(object target) => ((Control)target).SuspendLayout();

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object target, object value) => ((Control)target).Cursor = (Cursor)value;

        internal static void SetControlDock(object target, DockStyle value) => ((Control)target).Dock = value;

        internal static void SetSplitterFixedPanel(object target, FixedPanel value) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).FixedPanel = value;

        internal static void SetControlLocation(object target, Point value) => ((Control)target).Location = value;

        internal static void SetSplitContainerName(object target, object value) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Name = (string)value;

        internal static void SetSplitterOrientation(object target, Orientation value) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Orientation = value;

        internal static object GetChildControls(object target) => ((Control)target).Controls;

        internal static void AddChildControl(object collection, object control) => ((Control.ControlCollection)collection).Add((Control)control);

        internal static void SetControlSize2(object target, Size value) => ((Control)target).Size = value;

        internal static void SetSplitterDistance(object target, int value) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).SplitterDistance = value;

        internal static void SetControlTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        internal static void SetAllowMacroRecording(object target, bool value) => ((FastColoredTextBox)target).AllowMacroRecording = value;

        internal static void SetAutoScrollMinSize(object target, Size value) => ((FastColoredTextBox)target).AutoScrollMinSize = value;

        internal static void SetBackBrush(object target, object value) => ((FastColoredTextBox)target).BackBrush = (Brush)value;

        internal static void SetCharHeight(object target, int value) => ((FastColoredTextBox)target).CharHeight = value;

        internal static void SetCharWidth(object target, int value) => ((FastColoredTextBox)target).CharWidth = value;

        internal static object GetIBeamCursor()
        {
            return Cursors.IBeam;
        }

        internal static void SetDescriptionFile(object target, object value) => ((FastColoredTextBox)target).DescriptionFile = (string)value;

        /// <summary>
        /// Color.FromArgb throws ArgumentException when any part is outside 0 to 255.
        /// </summary>
        internal static Color MakeColor(int alpha, int red, int green, int blue)
        {
            return Color.FromArgb(alpha, red, green, blue);
        }

        internal static void SetDisabledColor(object target, Color value) => ((FastColoredTextBox)target).DisabledColor = value;

        internal static void SetReplaceMode(object target, bool value) => ((FastColoredTextBox)target).IsReplaceMode = value;

        internal static void SetLeftBracket(object target, char value) => ((FastColoredTextBox)target).LeftBracket = value;

        internal static void SetLineInterval(object target, int value) => ((FastColoredTextBox)target).LineInterval = value;

        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        internal static void SetEditorPaddings(object target, Padding value) => ((FastColoredTextBox)target).Paddings = value;

        internal static void SetRightBracket(object target, char value) => ((FastColoredTextBox)target).RightBracket = value;

        internal static void SetSelectionColor(object target, Color value) => ((FastColoredTextBox)target).SelectionColor = value;

        internal static void SetZoom(object target, int value) => ((FastColoredTextBox)target).Zoom = value;

        internal static void AddKeyDownHandler(object target, object handler) => ((Control)target).KeyDown += (KeyEventHandler)handler;

        internal static void SetControlFont(object target, object value) => ((Control)target).Font = (Font)value;

        internal static object GetToolStripItems(object target) => ((ToolStrip)target).Items;

        /// <summary>
        /// The items must already be a ToolStripItem array. A list or other collection fails the
        /// cast.
        /// </summary>
        internal static void AddToolStripItems(object collection, object items) => ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);

        internal static void SetControlText(object target, object value) => ((Control)target).Text = (string)value;

        internal static object GetResourceEntryOne()
        {
            return ElleTix.Sys.Properties.Resources.RunSqlImage();
        }

        internal static void SetToolItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetImageTransparentColor(object target, Color value) => ((ToolStripItem)target).ImageTransparentColor = value;

        internal static void SetToolItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        internal static void SetToolItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        internal static void SetToolItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        internal static void AddToolItemClickHandler(object target, object handler) => ((ToolStripItem)target).Click += (EventHandler)handler;

        internal static object GetResourceEntryTwo()
        {
            return ElleTix.Sys.Properties.Resources.OmmPmCo5oO();
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so the
        /// caller gets null rather than an exception.
        /// </summary>
        internal static object GetResourceObject(object resources, object name) => ((System.Resources.ResourceManager)resources).GetObject((string)name);

        internal static void SetCheckOnClick(object target, bool value) => ((ToolStripButton)target).CheckOnClick = value;

        internal static object GetResourceEntryThree()
        {
            return ElleTix.Sys.Properties.Resources.ExportCodeImage();
        }

        internal static object GetResourceEntryFour()
        {
            return ElleTix.Sys.Properties.Resources.ImportCodeImage();
        }

        internal static object GetResourceEntryFive()
        {
            return ElleTix.Sys.Properties.Resources.VisualStudioImage();
        }

        internal static object GetResourceEntrySix()
        {
            return ElleTix.Sys.Properties.Resources.SaveVisualImage();
        }

        internal static void SetSelectedTabIndex(object target, int value) => ((TabControl)target).SelectedIndex = value;

        internal static void SetTabPageLocation(object target, Point value) => ((TabPage)target).Location = value;

        internal static void SetControlPadding(object target, Padding value) => ((Control)target).Padding = value;

        internal static void SetTabPageIndex(object target, int value) => ((TabPage)target).TabIndex = value;

        internal static void SetUseVisualStyleBackColor(object target, bool value) => ((TabPage)target).UseVisualStyleBackColor = value;
    }
}
