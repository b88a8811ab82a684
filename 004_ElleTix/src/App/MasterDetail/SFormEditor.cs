/*
 * Lets a user edit one SFORM record. The constructor copies the record's id, lookup table id,
 * integer category and stored layout into the controls, and the save button writes them back as a
 * new row object followed by Update. The layout is a byte array holding a one-row DataTable named
 * Data, with MASTER and DETAIL byte-array columns, one for each ColumnTreeEditor. BuildTableSchema
 * supplies that schema both when reading and when writing, so the column names always match. Each
 * small static helper casts its object arguments to one concrete type and makes a single call, so
 * a wrong argument type throws InvalidCastException.
 */
using System;
using System.Windows.Forms;

namespace App.MasterDetail
{
    internal partial class SFormEditor : UserControl
    {
        /// <summary>
        /// Set from the record's ID in the constructor and cast back with (string) on save, so a
        /// non-string ID would make the save throw InvalidCastException.
        /// </summary>
        private object formId;
        
        /// <summary>
        /// Set to null at the start of the constructor; Dispose skips it while it is null.
        /// </summary>
        private object components;
        
        private object navigator;
        
        private object masterPage;
        
        private object detailPage;
        
        private object toolStrip;
        
        private object saveButton;
        
        /// <summary>
        /// Loaded from the MASTER bytes in the constructor, and its EditValue becomes the MASTER
        /// cell on save; detailEditor does the same for DETAIL.
        /// </summary>
        private object masterEditor;
        
        private object detailEditor;
        
        private object typeLabel;
        
        private object tableLabel;
        
        /// <summary>
        /// Holds the record's LOAI category; the constructor sets DecimalPlaces to 0 so it shows
        /// whole numbers.
        /// </summary>
        private object typeNumeric;
        
        private object settingsPage;
        
        private object settingsPanel;
        
        /// <summary>
        /// Gets its data from the STABLEDESC table and holds the record's STABLEDESCID; its
        /// StringValue is written back on save.
        /// </summary>
        private object tableLookup;
        
        public SFormEditor(DbMapping.SFORMRow row)
        {
            this.components = null;
            // Every later step reads the control fields, so InitializeComponent must run first;
            // otherwise the helper casts would act on null.
            InitializeComponent();
            // The lookup's data is loaded before its value is assigned on the next lines.
            LoadLookupData(this.tableLookup, DbMapping.Tables.STABLEDESC.ToString());
            this.formId = row.ID;
            SetLookupValue(this.tableLookup, row.STABLEDESCID);
            SetDecimalPlaces(this.typeNumeric, 0);
            // LOAI is an int, and the cast to decimal is lossless; for example, 3 is shown as 3.
            SetNumericValue(this.typeNumeric, (decimal)row.LOAI);
            // An empty table with the Data schema is filled from the stored layout bytes, so the
            // column names read below match the ones written on save.
            System.Data.DataTable e = (System.Data.DataTable)CreateSchemaTable();
            FillTable(row.AELAYOUT, e);
            int num = e.Rows.Count;
            // Only the first row is used. With zero rows, both editors keep whatever state
            // InitializeComponent gave them.
            if (num > 0)
            {
                System.Data.DataRow dataRow = e.Rows[0];
                // Each cell must hold a byte array; a DBNull cell would fail this cast with
                // InvalidCastException.
                SetDataBytes(this.masterEditor, (byte[])dataRow["MASTER"]);
                SetDataBytes(this.detailEditor, (byte[])dataRow["DETAIL"]);
            }
        }
        /// <summary>
        /// Builds the one schema shared by load and save: table name Data, with MASTER and DETAIL
        /// columns typed byte[]. Changing a name here changes both sides, and layouts saved under
        /// the old names would no longer match.
        /// </summary>
        internal static System.Data.DataTable BuildTableSchema()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "Data";
            dataTable.Columns.Add("MASTER", typeof(byte[]));
            dataTable.Columns.Add("DETAIL", typeof(byte[]));
            return dataTable;
        }
        /// <summary>
        /// Packs both editors into a one-row Data table, turns it into bytes, and writes those
        /// bytes to the record with the lookup value and the category, then calls Update.
        /// </summary>
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dataTable = (System.Data.DataTable)CreateSchemaTable();
            // NewRow gives a row with the table's columns that stays detached until AddRow adds it
            // below.
            System.Data.DataRow dataRow = (System.Data.DataRow)NewRow5(dataTable);
            SetRowValue(dataRow, "MASTER", GetEditValue(this.masterEditor));
            SetRowValue(dataRow, "DETAIL", GetEditValue(this.detailEditor));
            AddRow(GetRows(dataTable), dataRow);
            // A fresh row object is built from the stored id instead of reusing the constructor's
            // row; only the three fields set below are assigned before Update.
            DbMapping.SFORMRow sformrow = new DbMapping.SFORMRow((string)this.formId);
            SetLayoutData(sformrow, ToByteArray(dataTable));
            SetStableDescId(sformrow, GetStringValue(this.tableLookup));
            // The decimal is truncated toward zero, so 2.7 would become 2. DecimalPlaces 0 keeps
            // the value whole, so for example 5 is stored as 5.
            SetCategory(sformrow, ToInt(GetNumericValue(this.typeNumeric)));
            UpdateRow(sformrow);
            // Runs only after Update returns; if Update throws, no message is shown.
            ShowMessage("Cập nhật thành công");
        }
        /// <summary>
        /// Disposes components only on an explicit dispose, and only when it is non-null, then lets
        /// the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeResource(this.components);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Casts the control to No1LookupEdit and the argument to string, then calls LoadData with
        /// it.
        /// </summary>
        internal static void LoadLookupData(object c, object e)
        {
            ((ElleTix.Sys.No1LookupEdit)c).LoadData((string)e);
        }
        internal static object GetRowId(object c)
        {
            return ((DbMapping.SFORMRow)c).ID;
        }
        internal static object GetStableDescId(object c)
        {
            return ((DbMapping.SFORMRow)c).STABLEDESCID;
        }
        internal static void SetLookupValue(object c, object e)
        {
            ((ElleTix.Sys.No1LookupEdit)c).EditValue = e;
        }
        internal static void SetDecimalPlaces(object c, int e)
        {
            ((NumericUpDown)c).DecimalPlaces = e;
        }
        internal static int GetCategory(object c)
        {
            return ((DbMapping.SFORMRow)c).LOAI;
        }
        /// <summary>
        /// Implicit int-to-decimal conversion; it never loses precision.
        /// </summary>
        internal static decimal ToDecimal(int c)
        {
            return c;
        }
        internal static void SetNumericValue(object c, decimal e)
        {
            ((NumericUpDown)c).Value = e;
        }
        /// <summary>
        /// Returns the shared schema as object; callers cast it back to DataTable.
        /// </summary>
        internal static object CreateSchemaTable()
        {
            return BuildTableSchema();
        }
        internal static object GetLayoutData(object c)
        {
            return ((DbMapping.SFORMRow)c).AELAYOUT;
        }
        /// <summary>
        /// Passes the raw layout object and the target table to ConvertTo.DataTable, which fills
        /// the table in place.
        /// </summary>
        internal static void FillTable(object c, object e)
        {
            ElleTix.Utils.ConvertTo.DataTable(c, (System.Data.DataTable)e);
        }
        internal static object GetRows(object c)
        {
            return ((System.Data.DataTable)c).Rows;
        }
        internal static int GetRowCount(object c)
        {
            // DataRowCollection inherits Count from InternalDataCollectionBase, so a collection
            // from GetRows fits this cast.
            return ((System.Data.InternalDataCollectionBase)c).Count;
        }
        internal static object GetRowAt(object c, int e)
        {
            // The DataRowCollection indexer throws IndexOutOfRangeException when the index is past
            // the last row, such as index 0 on an empty table.
            return ((System.Data.DataRowCollection)c)[e];
        }
        internal static object GetColumnValue(object c, object e)
        {
            // Reads a cell by column name; an unknown name throws ArgumentException.
            return ((System.Data.DataRow)c)[(string)e];
        }
        internal static void SetDataBytes(object c, object e)
        {
            ((ColumnDesigner.ColumnTreeEditor)c).LoadFields((byte[])e);
        }
        internal static void SetTableName(object c, object e)
        {
            ((System.Data.DataTable)c).TableName = (string)e;
        }
        internal static object GetColumns(object c)
        {
            return ((System.Data.DataTable)c).Columns;
        }
        internal static System.Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        /// <summary>
        /// Adds a column with the given name and type and returns it; a duplicate name in the same
        /// table throws DuplicateNameException.
        /// </summary>
        internal static object AddColumn(object c, object e, System.Type g)
        {
            return ((System.Data.DataColumnCollection)c).Add((string)e, g);
        }
        internal static object NewRow5(object c)
        {
            return ((System.Data.DataTable)c).NewRow();
        }
        internal static object GetEditValue(object c)
        {
            return ((ColumnDesigner.ColumnTreeEditor)c).EditValue;
        }
        /// <summary>
        /// Writes a cell by column name. The value must suit the column type, which is byte[] for
        /// the Data schema.
        /// </summary>
        internal static void SetRowValue(object c, object e, object g)
        {
            ((System.Data.DataRow)c)[(string)e] = g;
        }
        /// <summary>
        /// The row must come from the same table and must not already be in the collection;
        /// otherwise Add throws ArgumentException.
        /// </summary>
        internal static void AddRow(object c, object e)
        {
            ((System.Data.DataRowCollection)c).Add((System.Data.DataRow)e);
        }
        /// <summary>
        /// Turns the whole DataTable into the byte form stored in AELAYOUT, the reverse of
        /// FillTable.
        /// </summary>
        internal static object ToByteArray(object c)
        {
            return ElleTix.Utils.ConvertTo.DataTableToArray((System.Data.DataTable)c);
        }
        internal static void SetLayoutData(object c, object e)
        {
            ((DbMapping.SFORMRow)c).AELAYOUT = (byte[])e;
        }
        internal static object GetStringValue(object c)
        {
            return ((ElleTix.Sys.No1LookupEdit)c).StringValue;
        }
        internal static void SetStableDescId(object c, object e)
        {
            ((DbMapping.SFORMRow)c).STABLEDESCID = (string)e;
        }
        internal static decimal GetNumericValue(object c)
        {
            return ((NumericUpDown)c).Value;
        }
        /// <summary>
        /// Casting a decimal to int truncates toward zero; a value outside the int range throws
        /// OverflowException.
        /// </summary>
        internal static int ToInt(decimal c)
        {
            return (int)c;
        }
        internal static void SetCategory(object c, int e)
        {
            ((DbMapping.SFORMRow)c).LOAI = e;
        }
        /// <summary>
        /// Saves through the BaseRow&lt;SFORMInfo&gt; Update method, so the row must derive from
        /// that type.
        /// </summary>
        internal static void UpdateRow(object c)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SFORMInfo>)c).Update();
        }
        internal static void ShowMessage(object c)
        {
            ElleTix.Sys.Msg.ShowInfo((string)c);
        }
        internal static void DisposeResource(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// BeginInit should be paired with EndInitialize on the same object so that initialization
        /// finishes.
        /// </summary>
        internal static void BeginInitialize(object c)
        {
            ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }
        /// <summary>
        /// Each SuspendLayout should be matched by ResumeControlLayout or ResumePanelLayout; until
        /// then, layout logic is deferred for that control.
        /// </summary>
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        internal static void SuspendPanelLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        internal static object GetNavigatorButton(object c)
        {
            return ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Button;
        }
        /// <summary>
        /// Sets how the navigator decides which of its buttons to show; SetCloseButtonDisplay then
        /// controls the close button alone.
        /// </summary>
        internal static void SetButtonDisplayLogic(object c, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonDisplayLogic = e;
        }
        internal static void SetCloseButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).CloseButtonDisplay = e;
        }
        internal static void SetDock(object c, System.Windows.Forms.DockStyle e)
        {
            ((System.Windows.Forms.Control)c).Dock = e;
        }
        internal static void SetLocation(object c, System.Drawing.Point e)
        {
            ((System.Windows.Forms.Control)c).Location = e;
        }
        internal static void SetNavigatorName(object c, object e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Name = (string)e;
        }
        internal static object GetPages(object c)
        {
            return ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;
        }
        /// <summary>
        /// Adds the pages in array order, which gives their order in the navigator.
        /// </summary>
        internal static void AddPages(object c, object e)
        {
            ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])e);
        }
        /// <summary>
        /// Selects a page by its position in Pages, so the pages must be added first.
        /// </summary>
        internal static void SetSelectedIndex(object c, int e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedIndex = e;
        }
        internal static void SetSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.Control)c).Size = e;
        }
        internal static void SetTabIndex(object c, int e)
        {
            ((System.Windows.Forms.Control)c).TabIndex = e;
        }
        internal static void SetText(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Text = (string)e;
        }
        internal static void SetAutoHiddenSlideSize(object c, System.Drawing.Size e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = e;
        }
        internal static object GetControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        internal static void AddControl(object c, object e)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        }
        /// <summary>
        /// Assigns the whole Flags value at once, replacing any flags already set.
        /// </summary>
        internal static void SetFlags(object c, int e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Flags = e;
        }
        internal static void SetLastVisibleSet(object c, bool e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = e;
        }
        internal static void SetMinimumSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.Control)c).MinimumSize = e;
        }
        internal static void SetControlName(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }
        internal static void SetPageSize(object c, System.Drawing.Size e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Size = e;
        }
        internal static void SetToolTipTitle(object c, object e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).ToolTipTitle = (string)e;
        }
        internal static void SetUniqueName(object c, object e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).UniqueName = (string)e;
        }
        internal static void SetFont(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)e;
        }
        internal static object GetToolStripItems(object c)
        {
            return ((System.Windows.Forms.ToolStrip)c).Items;
        }
        internal static void AddToolStripItems(object c, object e)
        {
            ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])e);
        }
        internal static object GetResourceImage()
        {
            return ElleTix.Sys.Properties.Resources.save;
        }
        internal static void SetImage(object c, object e)
        {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)e;
        }
        /// <summary>
        /// Used with SetImageTransparentColor so that magenta pixels in the save image are drawn
        /// transparent.
        /// </summary>
        internal static System.Drawing.Color GetMagentaColor()
        {
            return System.Drawing.Color.Magenta;
        }
        internal static void SetImageTransparentColor(object c, System.Drawing.Color e)
        {
            ((System.Windows.Forms.ToolStripItem)c).ImageTransparentColor = e;
        }
        internal static void SetItemName(object c, object e)
        {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)e;
        }
        internal static void SetItemSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.ToolStripItem)c).Size = e;
        }
        internal static void SetItemText(object c, object e)
        {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)e;
        }
        /// <summary>
        /// Adds a Click handler; each call adds one more subscription, so calling it twice would
        /// run the handler twice per click.
        /// </summary>
        internal static void AddItemClick(object c, object e)
        {
            ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)e;
        }
        internal static void SetNumericEditValue(object c, object e)
        {
            ((ElleTix.Sys.No1NumericUpDown)c).EditValue = e;
        }
        /// <summary>
        /// NumericUpDown keeps Value within Minimum and Maximum, so changing these limits can move
        /// the current value.
        /// </summary>
        internal static void SetMaximum(object c, decimal e)
        {
            ((NumericUpDown)c).Maximum = e;
        }
        /// <summary>
        /// Copies static data from the field handle into the array; the array's length and element
        /// type must match that data.
        /// </summary>
        internal static void InitializeArray(object c, RuntimeFieldHandle e)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)c, e);
        }
        internal static void SetMinimum(object c, decimal e)
        {
            ((NumericUpDown)c).Minimum = e;
        }
        internal static void SetThousandsSeparator(object c, bool e)
        {
            ((NumericUpDown)c).ThousandsSeparator = e;
        }
        internal static void SetAutoSize(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).AutoSize = e;
        }
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        internal static void SetBackColor(object c, System.Drawing.Color e)
        {
            ((System.Windows.Forms.Control)c).BackColor = e;
        }
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together set the scaling base the container uses
        /// to adjust child controls.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF e)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = e;
        }
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = e;
        }
        internal static object GetChildControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        internal static void SetControlLabel(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }
        internal static void SetControlSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.Control)c).Size = e;
        }
        internal static void EndInitialize(object c)
        {
            ((System.ComponentModel.ISupportInitialize)c).EndInit();
        }
        /// <summary>
        /// ResumeLayout(false) re-enables layout without running it; the matching PerformLayout
        /// call then applies all deferred changes at once.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(e);
        }
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }
        internal static void ResumePanelLayout(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(e);
        }
        internal static void PerformPanelLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }
    }
}
