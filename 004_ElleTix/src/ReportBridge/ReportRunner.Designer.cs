namespace ElleTix.Sys
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ElleTix.Utils;
    using ElleTix.PluginHelper;

    public partial class ReportRunner : UserControl, ITestingSupport
    {
        internal static void SetCellStyleBackColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.DataGridViewCellStyle)c).BackColor = e;

        internal static void SetAlternatingRowsCellStyle(object c, object e) => ((System.Windows.Forms.DataGridView)c).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)e;

        internal static System.Drawing.Color GetWhiteColor() => System.Drawing.Color.White;

        internal static void SetGridBackgroundColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.DataGridView)c).BackgroundColor = e;

        internal static void SetGridBorderStyle(object c, System.Windows.Forms.BorderStyle e) => ((System.Windows.Forms.DataGridView)c).BorderStyle = e;

        internal static void SetGridCellBorderStyle(object c, System.Windows.Forms.DataGridViewCellBorderStyle e) => ((System.Windows.Forms.DataGridView)c).CellBorderStyle = e;

        internal static void SetColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode e) => ((System.Windows.Forms.DataGridView)c).ColumnHeadersHeightSizeMode = e;

        internal static void AddColumns(object c, object e) => ((System.Windows.Forms.DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])e);

        internal static void SetDeleteButton(object c, object e) => ((MiscDataGridView)c).DeleteButton = (System.Windows.Forms.ToolStripButton)e;

        internal static void SetEditButton(object c, object e) => ((MiscDataGridView)c).EditButton = (System.Windows.Forms.ToolStripButton)e;

        internal static void SetGridReadOnly(object c, bool e) => ((System.Windows.Forms.DataGridView)c).ReadOnly = e;

        internal static void SetRowHeadersVisible(object c, bool e) => ((System.Windows.Forms.DataGridView)c).RowHeadersVisible = e;

        internal static void SetRowHeadersWidthSizeMode(object c, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode e) => ((System.Windows.Forms.DataGridView)c).RowHeadersWidthSizeMode = e;

        internal static void SetSearchTextBox(object c, object e) => ((MiscDataGridView)c).SearchTextBox = (No1TextBox)e;

        internal static void SetSelectionMode(object c, System.Windows.Forms.DataGridViewSelectionMode e) => ((System.Windows.Forms.DataGridView)c).SelectionMode = e;

        internal static void SetShowCellToolTips(object c, bool e) => ((System.Windows.Forms.DataGridView)c).ShowCellToolTips = e;

        internal static void AddCellMouseClickHandler(object c, object e) => ((System.Windows.Forms.DataGridView)c).CellMouseClick += (System.Windows.Forms.DataGridViewCellMouseEventHandler)e;

        internal static void AddCellDoubleClickHandler(object c, object e) => ((System.Windows.Forms.DataGridView)c).CellDoubleClick += (System.Windows.Forms.DataGridViewCellEventHandler)e;

        internal static void SetColumnDataPropertyName(object c, object e) => ((System.Windows.Forms.DataGridViewColumn)c).DataPropertyName = (string)e;

        internal static void SetColumnName(object c, object e) => ((System.Windows.Forms.DataGridViewColumn)c).Name = (string)e;

        internal static void SetBandReadOnly(object c, bool e) => ((System.Windows.Forms.DataGridViewBand)c).ReadOnly = e;

        internal static void SetColumnWidth(object c, int e) => ((System.Windows.Forms.DataGridViewColumn)c).Width = e;

        internal static void SetControlAutoSize(object c, bool e) => ((System.Windows.Forms.Control)c).AutoSize = e;

        internal static System.Drawing.Color GetTransparentColor() => System.Drawing.Color.Transparent;

        internal static void SetControlBackColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.Control)c).BackColor = e;

        internal static void SetSplitterFixed(object c, bool e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).IsSplitterFixed = e;

        internal static void SetGroupBoxCaptionStyle(object c, ComponentFactory.Krypton.Toolkit.LabelStyle e) => ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)c).CaptionStyle = e;

        internal static void SetGroupBoxName(object c, object e) => ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)c).Name = (string)e;

        internal static void SetHeaderHeading(object c, object e) => ((ComponentFactory.Krypton.Toolkit.HeaderValuesBase)c).Heading = (string)e;

        internal static void SetControlFont(object c, object e) => ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)e;

        internal static void SetControlForeColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.Control)c).ForeColor = e;

        internal static object GetResourceString(object c, object e) => ((System.Resources.ResourceManager)c).GetString((string)e);

        internal static void AddEditValueChangedHandler(object c, object e) => ((No1LookupEdit)c).OnEditValueChanged += (No1ControlChangedHandler)e;

        internal static void AddAfterCreateEditFormHandler2(object c, object e) => ((No1LookupEdit)c).AfterCreateEditForm += (No1LookupEdit.OnEditFormCreatedHandler)e;

        internal static object GetPrimaryResource() => ElleTix.Sys.Properties.Resources.ReportsToolStripButton;

        internal static void SetButtonImage(object c, object e) => ((System.Windows.Forms.ButtonBase)c).Image = (System.Drawing.Image)e;

        internal static void SetButtonTextImageRelation(object c, System.Windows.Forms.TextImageRelation e) => ((System.Windows.Forms.ButtonBase)c).TextImageRelation = e;

        internal static void SetButtonUseVisualStyleBackColor(object c, bool e) => ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = e;

        internal static void AddClickHandler(object c, object e) => ((System.Windows.Forms.Control)c).Click += (System.EventHandler)e;

        internal static object GetAlternateResource() => ElleTix.Sys.Properties.Resources.Refresh1;

        internal static void SetControlAnchor(object c, System.Windows.Forms.AnchorStyles e) => ((System.Windows.Forms.Control)c).Anchor = e;

        internal static void SetKryptonButtonStyle(object c, ComponentFactory.Krypton.Toolkit.ButtonStyle e) => ((ComponentFactory.Krypton.Toolkit.KryptonButton)c).ButtonStyle = e;

        internal static object GetKryptonButtonValues(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonButton)c).Values;

        internal static object GetResourceObject(object c, object e) => ((System.Resources.ResourceManager)c).GetObject((string)e);

        internal static void SetButtonValuesImage(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonValues)c).Image = (System.Drawing.Image)e;

        internal static void SetButtonValuesText(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonValues)c).Text = (string)e;

        internal static void AddToolStripItems(object c, object e) => ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])e);

        internal static void SetToolStripItemName(object c, object e) => ((System.Windows.Forms.ToolStripItem)c).Name = (string)e;

        internal static void SetToolStripItemSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.ToolStripItem)c).Size = e;

        internal static object GetSecondaryResource() => ElleTix.Sys.Properties.Resources.CreateMaster;

        internal static void SetToolStripItemImage(object c, object e) => ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)e;

        internal static System.Drawing.Color GetMagentaColor() => System.Drawing.Color.Magenta;

        internal static void SetToolStripItemImageTransparentColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.ToolStripItem)c).ImageTransparentColor = e;

        internal static void SetToolStripItemText(object c, object e) => ((System.Windows.Forms.ToolStripItem)c).Text = (string)e;

        internal static object GetTertiaryResource() => ElleTix.Sys.Properties.Resources.DeleteMaster;

        internal static object GetRefreshResource() => ElleTix.Sys.Properties.Resources.Refresh;

        internal static object GetQuaternaryResource() => ElleTix.Sys.Properties.Resources.Print;

        internal static void SetToolStripItemAlignment(object c, System.Windows.Forms.ToolStripItemAlignment e) => ((System.Windows.Forms.ToolStripItem)c).Alignment = e;

        internal static void SetToolStripButtonChecked(object c, bool e) => ((System.Windows.Forms.ToolStripButton)c).Checked = e;

        internal static void SetToolStripButtonCheckState(object c, System.Windows.Forms.CheckState e) => ((System.Windows.Forms.ToolStripButton)c).CheckState = e;

        internal static void SetImageListStream(object c, object e) => ((System.Windows.Forms.ImageList)c).ImageStream = (System.Windows.Forms.ImageListStreamer)e;

        internal static void SetImageListTransparentColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.ImageList)c).TransparentColor = e;

        internal static object GetImageListImages(object c) => ((System.Windows.Forms.ImageList)c).Images;

        internal static void SetImageKeyName(object c, int e, object g) => ((System.Windows.Forms.ImageList.ImageCollection)c).SetKeyName(e, (string)g);

        internal static void SetContainerAutoScaleDimensions(object c, System.Drawing.SizeF e) => ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = e;

        internal static void SetContainerAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e) => ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = e;

        internal static object GetChildControls(object c) => ((System.Windows.Forms.Control)c).Controls;

        internal static void EndComponentInit(object c) => ((System.ComponentModel.ISupportInitialize)c).EndInit();

        internal static void ResumeControlLayout(object c, bool e) => ((System.Windows.Forms.Control)c).ResumeLayout(e);

        internal static void ApplyControlLayout(object c) => ((System.Windows.Forms.Control)c).PerformLayout();

        internal static void ResumeContainerLayout(object c, bool e) => ((System.Windows.Forms.Control)c).ResumeLayout(e);
    }
}
