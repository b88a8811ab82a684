using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Framework;


namespace App.Designer
{
    internal partial class ManagementControl : UserControl, IManagement
    {
        /// <summary>
        /// Every helper here takes its targets as object and casts them back, so a wrong argument
        /// type throws InvalidCastException at the call rather than failing at compile time.
        /// NoInlining keeps each one a separate call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c) => (object)((DataTable)c).Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddColumn(object c, object e, Type g) => (object)((DataColumnCollection)c).Add((string)e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object c, object e) => ((DataTable)c).TableName = (string)e;

        /// <summary>
        /// DataTable.ReadXml with a string argument reads from that file path. The table name set
        /// beforehand matters, since ReadXml matches elements against the table name and throws if
        /// the table has no name and the XML carries no schema.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XmlReadMode ReadTableXml(object c, object e) => ((DataTable)c).ReadXml((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c) => (object)((DataTable)c).Rows;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c) => (object)((InternalDataCollectionBase)c).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object c, object e) => (object)((DataRow)c)[(string)e];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ConvertToDate(object c) => ConvertTo.Date(c);

        /// <summary>
        /// The string is passed as a table identifier to GetTable; the returned object is handed on
        /// untyped, so callers must cast it to the type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDatabaseTable(object c, object e) => (object)((Database)c).GetTable((string)e);

        /// <summary>
        /// Select uses DataColumn expression syntax, so an empty filter string returns every row
        /// and an invalid expression throws EvaluateException. The result is a DataRow array, never
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FilterTableRows(object c, object e) => (object)((DataTable)c).Select((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveHelperValue(object c) => ManagementControl.BuildFileName(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreEntryValue(
          object c,
          object e,
          object g,
          object i,
          bool j)
        {
            ManagementControl.ExportRow(c, e, g, i, j);
        }

        /// <summary>
        /// Config.GetTableByID takes its id as a string; a non-string argument fails on the cast
        /// before the lookup runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupTableById(object c) => Config.GetTableByID((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object c) => ConvertTo.Int(c);

        /// <summary>
        /// TSCODE and CODE are separate byte array columns on STABLEDESCRow, SFORMRow and
        /// SREPORTRow, so script and code can be set independently. Setting the field changes only
        /// the row in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStableDescScript(object c, object e) => ((DbMapping.STABLEDESCRow)c).TSCODE = (byte[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStableDescCode(object c, object e) => ((DbMapping.STABLEDESCRow)c).CODE = (byte[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormScript(object c, object e) => ((DbMapping.SFORMRow)c).TSCODE = (byte[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormCode(object c, object e) => ((DbMapping.SFORMRow)c).CODE = (byte[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportCode(object c, object e) => ((DbMapping.SREPORTRow)c).CODE = (byte[])e;

        /// <summary>
        /// Update is the step that writes a report row back; the CODE setter above does not save
        /// anything on its own, so this must follow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveReportRow(object c) => ((BaseRow<DbMapping.SREPORTInfo>)c).Update();

        /// <summary>
        /// This assigns the shared code on the static SystemConfig object, so every user of
        /// DbMapping.SystemConfig in the process sees the new bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSharedConfigCode(object c) => DbMapping.SystemConfig.SharedCode = (byte[])c;

        /// <summary>
        /// The bool follows the Dispose(bool) pattern: true means the call comes from Dispose and
        /// managed resources may be released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object c, bool e) => ((ManagementControl)c).Dispose(e);

        /// <summary>
        /// SuspendLayout calls are counted and must be matched by ResumeLayout; layout stays
        /// deferred until every suspend on that control has been resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginLayoutChange(object c) => ((Control)c).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object c) => ((Control)c).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, Point e) => ((Control)c).Location = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e) => ((Control)c).Name = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size e) => ((Control)c).Size = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int e) => ((Control)c).TabIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabSelectionHandler(object c, object e) => ((TabControl)c).SelectedIndexChanged += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point e) => ((TabPage)c).Location = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding e) => ((Control)c).Padding = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object c, int e) => ((TabPage)c).TabIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCaption(object c, object e) => ((Control)c).Text = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object c, bool e) => ((TabPage)c).UseVisualStyleBackColor = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object e) => ((Control)c).Font = (Font)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object e) => ((ToolStripItemCollection)c).AddRange((ToolStripItem[])e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceBlobA() => ElleTix.Sys.Properties.Resources.nylRHmcriT();

        /// <summary>
        /// Magenta is the colour the toolbar items treat as transparent in their images, so pixels
        /// of exactly that colour in the resource bitmaps are not drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentKeyColor() => Color.Magenta;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTransparentColor(object c, Color e) => ((ToolStripItem)c).ImageTransparentColor = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object e) => ((ToolStripItem)c).Name = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, Size e) => ((ToolStripItem)c).Size = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemCaption(object c, object e) => ((ToolStripItem)c).Text = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAlignment(object c, ToolStripItemAlignment e) => ((ToolStripItem)c).Alignment = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceBlobB() => ElleTix.Sys.Properties.Resources.UDWx8kBPvT();

        /// <summary>
        /// With CheckOnClick set, each click flips the button's Checked state without any handler
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonCheckOnClick(object c, bool e) => ((ToolStripButton)c).CheckOnClick = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceBlobC() => ElleTix.Sys.Properties.Resources.oulRbvAqU9();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceBlobD() => ElleTix.Sys.Properties.Resources.fSJRU1ye8Q();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceBlobE() => ElleTix.Sys.Properties.Resources.H2ZRfAlQ5U();

        /// <summary>
        /// The delay and step values only take effect while UseAnimations is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterAnimationDelay(object c, int value) => ((CollapsibleSplitter)c).AnimationDelay = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterAnimationStep(object c, int value) => ((CollapsibleSplitter)c).AnimationStep = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBorderStyle(object c, Border3DStyle value) => ((CollapsibleSplitter)c).BorderStyle3D = value;

        /// <summary>
        /// ControlToHide is the control the splitter collapses and restores; if it is left unset,
        /// the splitter has nothing to toggle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterControlToHide(object c, object e) => ((CollapsibleSplitter)c).ControlToHide = (Control)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandParent(object c, bool value) => ((CollapsibleSplitter)c).ExpandParentForm = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object c, bool e) => ((Splitter)c).TabStop = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterUseAnimations(object c, bool value) => ((CollapsibleSplitter)c).UseAnimations = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterVisualStyle(object c, VisualStyles value) => ((CollapsibleSplitter)c).VisualStyle = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachToolboxDesignerHost(object c, object e) => ((PropertyDesign.IToolboxItem)c).VIYJ0TsDPQo((IDesignerHost)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolboxText(object c, object e) => ((PropertyDesign.IToolboxItem)c).nkqJ0jHtyYu((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolboxSelectedCategory(object c, object e) => ((PropertyDesign.IToolboxItem)c).SelectedCategory = (string)e;

        /// <summary>
        /// AutoScaleDimensions must be set before AutoScaleMode, matching designer order, so
        /// scaling is worked out against the dimensions the layout was designed at.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerScaleDimensions(object c, SizeF e) => ((ContainerControl)c).AutoScaleDimensions = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerScaleMode(object c, AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object c) => ((Control)c).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object c, object e) => ((Control)c).Name = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlExtent(object c, Size e) => ((Control)c).Size = e;

        /// <summary>
        /// Passing true to ResumeLayout runs any pending layout at once; passing false defers it
        /// until PerformLayout or the next layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e) => ((Control)c).ResumeLayout(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControlLayout(object c) => ((Control)c).PerformLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeChildLayout(object c, bool e) => ((Control)c).ResumeLayout(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshChildLayout(object c) => ((Control)c).PerformLayout();



    }
}
