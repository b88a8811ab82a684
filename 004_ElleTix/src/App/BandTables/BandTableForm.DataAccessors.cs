/*
 * Exposes single operations on Windows Forms controls, ADO.NET tables, a FastReport report model,
 * strings, streams and project types as internal static methods of BandTableForm that take and
 * return object. Each method casts its arguments to the concrete type it needs and performs one
 * property read, assignment or call, boxing any value-type result it returns as object. No method
 * keeps state, so the only ordering rules are those of the wrapped APIs, such as advancing an
 * enumerator before reading Current or adding a new DataRow only after creating it from the same
 * table. An argument of the wrong runtime type fails with InvalidCastException at the cast, and a
 * null target fails with NullReferenceException at the member access. Every method carries
 * MethodImplOptions.NoInlining, so the JIT keeps each one as a separate call.
 */
using ComponentFactory.Krypton.Navigator;
using ElleTix.Sys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace App.BandTables
{
    internal partial class BandTableForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        /// <summary>
        /// The navigator must be a KryptonNavigator and the page a KryptonPage; a null page passes
        /// the cast and goes straight to the SelectedPage setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedPage(object navigator, object page) => ((KryptonNavigator)navigator).SelectedPage = (KryptonPage)page;

        /// <summary>
        /// Returns Config.Db typed as object; GetDatabaseTable and CopyDatabase cast their argument
        /// to ElleTix.Db.Database, so a value passed on to them must be of that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigDatabase() => Config.Db;

        /// <summary>
        /// The table name is cast to string, so a non-string name throws InvalidCastException
        /// before GetTable is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseTable(object database, object tableName) => ((ElleTix.Db.Database)database).GetTable((string)tableName);

        /// <summary>
        /// Returns the DataRowCollection; together with GetCollectionEnumerator,
        /// MoveEnumeratorNext, GetEnumeratorCurrent and DisposeResource it forms a hand-written
        /// foreach over the rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// Accepts any InternalDataCollectionBase, so both the DataRowCollection from GetTableRows
        /// and the DataColumnCollection from GetTableColumns can be enumerated here; the enumerator
        /// starts before the first element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        /// <summary>
        /// Current is only meaningful after MoveEnumeratorNext has returned true; over a
        /// DataRowCollection each value is a DataRow that GetRowValue can read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;

        /// <summary>
        /// Returns the column's DataGridViewComboBoxCell.ObjectCollection, the type AddComboItem
        /// casts its first argument to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboColumnItems(object column) => ((DataGridViewComboBoxColumn)column).Items;

        /// <summary>
        /// Looks the column up by name: an unknown name throws ArgumentException, and an empty cell
        /// comes back as DBNull.Value rather than null, so a null check alone does not detect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        /// <summary>
        /// Returns the index the item received, e.g. 0 for the first item added to an empty list;
        /// the item itself is not cast and may be any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item) => ((DataGridViewComboBoxCell.ObjectCollection)items).Add(item);

        /// <summary>
        /// Returns false once the last element has been passed, and a loop must stop there because
        /// Current is then invalid; over an empty table the first call already returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();

        /// <summary>
        /// Needs an object implementing IDisposable; anything else throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource) => ((IDisposable)resource).Dispose();

        /// <summary>
        /// Its one effect is a RequestRedraw call on the ColumnTreeEditor.ColumnTreeView passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteNestedAction(object treeView) => ((ColumnTreeEditor.ColumnTreeView)treeView).RequestRedraw();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CopyDatabase(object database) => ((ElleTix.Db.Database)database).Copy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapperId(object mapper) => ((No1FieldMapper)mapper).ID;

        /// <summary>
        /// Counts UTF-16 code units, so "abc" gives 3; a null string throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text) => ((string)text).Length;

        /// <summary>
        /// The key goes uncast to the No1FieldMapper indexer; SetFieldValue, GetFieldValue and
        /// FieldMapToString cast their argument to No1FieldMap, so a result passed on to them must
        /// be of that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMappedField(object mapper, object key) => ((No1FieldMapper)mapper)[key];

        /// <summary>
        /// The table name must be a string; the long returned is exactly what DbUtils.GetMaxAutoID
        /// yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetMaxAutoId(object tableName) => DbUtils.GetMaxAutoID((string)tableName);

        /// <summary>
        /// The value is assigned uncast, so any conversion or validation is left to the
        /// No1FieldMap.Value setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldValue(object field, object value) => ((No1FieldMap)field).Value = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control) => ((Control)control).Text;

        /// <summary>
        /// Forwards to ElleTix.Utils.ConvertTo.ByteArr; note that SetTemplateData accepts only a
        /// runtime byte[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToByteArray(object value) => ElleTix.Utils.ConvertTo.ByteArr(value);

        /// <summary>
        /// Returns whatever the grid is bound to, or null when unbound; the caller must know its
        /// concrete type, such as DataTable for WriteTableXml, before passing it on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridDataSource(object grid) => ((DataGridView)grid).DataSource;

        /// <summary>
        /// DataTable.WriteXml(TextWriter) writes rows without the schema, so reading the output
        /// back with ReadTableXml needs a target table whose columns were defined beforehand, for
        /// example through AddDataColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteTableXml(object table, object writer) => ((DataTable)table).WriteXml((TextWriter)writer);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateFieldMapper(object mapper) => ((No1FieldMapper)mapper).Update();

        /// <summary>
        /// The name is cast to string, so a non-string value throws InvalidCastException while null
        /// reaches the NAME setter; SetTemplateReportId and SetTemplateImageId follow the same
        /// rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTemplateName(object row, object name) => ((DbMapping.SREPORTTEMPLATERow)row).NAME = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTemplateReportId(object row, object reportId) => ((DbMapping.SREPORTTEMPLATERow)row).SREPORTID = (string)reportId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookupStringValue(object lookup) => ((No1LookupEdit)lookup).StringValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTemplateImageId(object row, object imageId) => ((DbMapping.SREPORTTEMPLATERow)row).SIMAGEID = (string)imageId;

        /// <summary>
        /// For a three-state CheckBox, Checked is true for both the Checked and the Indeterminate
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;

        /// <summary>
        /// Writes the report definition into the stream; with a MemoryStream, GetStreamBytes can
        /// then return the saved bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveReportToStream(object report, object stream) => ((FastReport.Report)report).Save((Stream)stream);

        /// <summary>
        /// Returns the new position; SeekOrigin.Begin with offset 0 rewinds to position 0 so a
        /// later read starts at the first byte. Position does not affect GetStreamBytes, because
        /// MemoryStream.ToArray copies the whole contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekStream(object stream, long offset, SeekOrigin origin) => ((Stream)stream).Seek(offset, origin);

        /// <summary>
        /// The stream must be a MemoryStream; the byte[] returned is a new array, so later writes
        /// to the stream do not change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStreamBytes(object stream) => ((MemoryStream)stream).ToArray();

        /// <summary>
        /// The data must be a byte[] at runtime, such as the array from GetStreamBytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTemplateData(object row, object data) => ((DbMapping.SREPORTTEMPLATERow)row).TEMPLATE = (byte[])data;

        /// <summary>
        /// Casts to ElleTix.Db.BaseRow&lt;DbMapping.SREPORTTEMPLATEInfo&gt;, while the setters
        /// above cast to DbMapping.SREPORTTEMPLATERow, so a row passed through both must satisfy
        /// both casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateTemplateRow(object row) => ((ElleTix.Db.BaseRow<DbMapping.SREPORTTEMPLATEInfo>)row).Update();

        /// <summary>
        /// Returns the ID as object; SetReportLastTemplateId casts its argument to string, so the
        /// value must be a string there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplateId(object row) => ((DbMapping.SREPORTTEMPLATERow)row).ID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportLastTemplateId(object row, object templateId) => ((DbMapping.SREPORTRow)row).LASTTEMPLATEID = (string)templateId;

        /// <summary>
        /// Saves through the BaseRow&lt;SREPORTInfo&gt; view, while the report setters and getters
        /// here cast the same row to DbMapping.SREPORTRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateReportRow(object row) => ((ElleTix.Db.BaseRow<DbMapping.SREPORTInfo>)row).Update();

        /// <summary>
        /// Static call that forwards the flag to App.Designer.ManagementControl.ApplyDesignState;
        /// no form instance is involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyDesignerFlag(bool enabled) => App.Designer.ManagementControl.ApplyDesignState(enabled);

        /// <summary>
        /// For a form shown with ShowDialog, any value other than DialogResult.None closes it and
        /// becomes the value ShowDialog returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object form, DialogResult result) => ((Form)form).DialogResult = result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapperDataRow(object mapper) => ((No1FieldMapper)mapper).GetDataRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FieldMapToString(object field) => ((No1FieldMap)field).ToStringValue();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReportRowNull(object row) => ((ElleTix.Db.BaseRow<DbMapping.SREPORTInfo>)row).IsNull;

        /// <summary>
        /// Both the table and the parent must be strings; the result of No1TreeTable.GetSortOrder
        /// is returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeSortOrder(object table, object parent) => No1TreeTable.GetSortOrder((string)table, (string)parent);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportParentDir(object row) => ((DbMapping.SREPORTRow)row).PARENTDIR;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetReportAutoId(object row) => ((DbMapping.SREPORTRow)row).AUTOID;

        /// <summary>
        /// string.Concat(object, object, object) calls ToString on each argument and treats null as
        /// empty, so ("a", null, 5) gives "a5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinThreeObjects(object first, object second, object third) => string.Concat(first, second, third);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMapperChanged(object mapper, bool value) => ((No1FieldMapper)mapper).IsChanged = value;

        /// <summary>
        /// A disabled control receives neither focus nor user input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillFieldMapper(object mapper, object key) => ((No1FieldMapper)mapper).Fill((string)key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

        /// <summary>
        /// Converts a RuntimeTypeHandle, such as one taken from a typeof expression, into the Type
        /// that AddDataColumn expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        /// <summary>
        /// Returns the new DataColumn; a name already present in the collection throws
        /// DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object name, Type type) => ((DataColumnCollection)columns).Add((string)name, type);

        /// <summary>
        /// NewRow builds a detached row with the table's columns; it is not in Rows until
        /// AddDataRow adds it, so values set through SetRowValue before then are not yet visible in
        /// the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object table) => ((DataTable)table).NewRow();

        /// <summary>
        /// The row must come from NewRow of the same table and not already be added; otherwise
        /// Rows.Add throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

        /// <summary>
        /// An unknown column name, or a value that cannot be stored in the column's DataType,
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;

        /// <summary>
        /// DataGridViewBand is the base of both DataGridViewColumn and DataGridViewRow, so the tag
        /// can sit on either; GetBandTag returns it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandTag(object band, object tag) => ((DataGridViewBand)band).Tag = tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible) => ((DataGridViewBand)band).Visible = visible;

        /// <summary>
        /// Setting Width below the column's MinimumWidth throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

        /// <summary>
        /// Returns the index the new column received in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridColumn(object columns, object column) => ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);

        /// <summary>
        /// Assigning a source rebinds the grid; while AutoGenerateColumns is true, the grid also
        /// creates columns from the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource) => ((DataGridView)grid).DataSource = dataSource;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunReportRunner() => ReportRunner.Run();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldValue(object field) => ((No1FieldMap)field).Value;

        /// <summary>
        /// The argument must be a byte[]; the conversion itself is done by
        /// ElleTix.Utils.ConvertTo.StringEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertBytesToString(object bytes) => ElleTix.Utils.ConvertTo.StringEx((byte[])bytes);

        /// <summary>
        /// Returns the XmlReadMode that ReadXml used; see WriteTableXml for why the target table
        /// needs its columns first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XmlReadMode ReadTableXml(object table, object reader) => ((DataTable)table).ReadXml((System.IO.TextReader)reader);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        /// <summary>
        /// The key is cast to string while the value is passed uncast to SetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMappedValue(object mapper, object key, object value) => ((No1FieldMapper)mapper).SetValue((string)key, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanManagerClose(object manager) => ((No1Manager)manager).CanClose;

        /// <summary>
        /// FormClosingEventArgs derives from CancelEventArgs, so setting Cancel to true in a
        /// closing handler keeps the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object args, bool cancel) => ((CancelEventArgs)args).Cancel = cancel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        /// <summary>
        /// True collapses Panel2 so Panel1 fills the container; false shows Panel2 again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanel2Collapsed(object container, bool collapsed) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)container).Panel2Collapsed = collapsed;

        /// <summary>
        /// Placing a report object takes four separate calls: this one plus SetComponentLeft,
        /// SetComponentTop and SetComponentHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentWidth(object component, float width) => ((FastReport.ComponentBase)component).Width = width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextObjectText(object textObject, object text) => ((FastReport.TextObjectBase)textObject).Text = (string)text;

        /// <summary>
        /// Assigns the name as given; CreateUniqueObjectName lets the object generate its own name
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetObjectName(object reportObject, object name) => ((FastReport.Base)reportObject).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVerticalAlign(object textObject, FastReport.VertAlign align) => ((FastReport.TextObject)textObject).VertAlign = align;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHorizontalAlign(object textObject, FastReport.HorzAlign align) => ((FastReport.TextObject)textObject).HorzAlign = align;

        /// <summary>
        /// System.Drawing.Font is immutable, so changing size or style means building a new Font,
        /// for example from GetFontFamily, and assigning it with SetTextFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextFont(object textObject) => ((FastReport.TextObject)textObject).Font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object font) => ((Font)font).FontFamily;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextFont(object textObject, object font) => ((FastReport.TextObject)textObject).Font = (Font)font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentLeft(object component, float left) => ((FastReport.ComponentBase)component).Left = left;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentHeight(object component, float height) => ((FastReport.ComponentBase)component).Height = height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentTop(object component, float top) => ((FastReport.ComponentBase)component).Top = top;

        /// <summary>
        /// The parent must implement FastReport.IParent and the child must be a FastReport.Base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildObject(object parent, object child) => ((FastReport.IParent)parent).AddChild((FastReport.Base)child);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateUniqueObjectName(object reportObject) => ((FastReport.Base)reportObject).CreateUniqueName();

        /// <summary>
        /// ToUpper uses the current culture, so the result can differ between machines with
        /// different culture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text) => ((string)text).ToUpper();

        /// <summary>
        /// String == compares by value, ordinally and case-sensitively; two nulls are equal, while
        /// null and "" are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second) => (string)first == (string)second;

        /// <summary>
        /// On Windows this is "\r\n".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine() => Environment.NewLine;

        /// <summary>
        /// Both arguments must be strings or null; + treats null as empty, so (null, "x") gives
        /// "x".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second) => (string)first + (string)second;

        /// <summary>
        /// The argument must be a string[]; null elements count as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts) => string.Concat((string[])parts);

        /// <summary>
        /// Removes whitespace at both ends only, so "  a b " becomes "a b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) => ((string)text).Trim();

        /// <summary>
        /// DataGridViewColumnCollection derives from System.Windows.Forms.BaseCollection, so grid
        /// columns from GetGridColumns can be walked here with the same MoveNext, Current and
        /// Dispose calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseCollectionEnumerator(object collection) => ((BaseCollection)collection).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band) => ((DataGridViewBand)band).Visible;

        /// <summary>
        /// DisplayIndex is the on-screen position and can differ from Index once columns are
        /// reordered; a column at Index 3 dragged to the front has DisplayIndex 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnDisplayIndex(object column) => ((DataGridViewColumn)column).DisplayIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object column) => ((DataGridViewColumn)column).Width;

        /// <summary>
        /// Goes together with SetTableRowMinHeight; both act on a FastReport.Table.TableRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableRowAutoSize(object row, bool autoSize) => ((FastReport.Table.TableRow)row).AutoSize = autoSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableRowMinHeight(object row, float minHeight) => ((FastReport.Table.TableRow)row).MinHeight = minHeight;

        /// <summary>
        /// Returns the table's column collection, which AddCollectionItem can extend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableBaseColumns(object table) => ((FastReport.Table.TableBase)table).Columns;

        /// <summary>
        /// The item must be a FastReport.Base; the int returned is whatever FRCollectionBase.Add
        /// yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddCollectionItem(object collection, object item) => ((FastReport.Utils.FRCollectionBase)collection).Add((FastReport.Base)item);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column) => ((DataGridViewColumn)column).HeaderText;

        /// <summary>
        /// Replaces every occurrence, so ("a b c", " ", "_") gives "a_b_c"; an empty oldValue
        /// throws ArgumentException, a null one ArgumentNullException, and a null newValue removes
        /// the matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        /// <summary>
        /// Forwards the text, cast to string, to DbUtils.LoaiBoDauTiengViet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveVietnameseDiacritics(object text) => DbUtils.LoaiBoDauTiengViet((string)text);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third) => (string)first + (string)second + (string)third;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectBorder(object component) => ((FastReport.ReportComponentBase)component).Border;

        /// <summary>
        /// BorderLines is a flags enum, so several sides are combined with |, and BorderLines.All
        /// sets all four.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderLines(object border, FastReport.BorderLines lines) => ((FastReport.Border)border).Lines = lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor() => Color.Black;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object border, Color color) => ((FastReport.Border)border).Color = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;

        /// <summary>
        /// The expression is cast to string before it is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTotalExpression(object total, object expression) => ((FastReport.Data.Total)total).Expression = (string)expression;

        /// <summary>
        /// Culture-sensitive search that returns -1 when the value is missing and 0 for an empty
        /// value; ("Sum.Amount", ".") gives 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value) => ((string)text).IndexOf((string)value);

        /// <summary>
        /// ("Sum.Amount", 4) gives "Amount"; a start equal to the length gives "", and one beyond
        /// it throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex) => ((string)text).Substring(startIndex);

        /// <summary>
        /// The band must be a FastReport.BandBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTotalPrintOn(object total, object band) => ((FastReport.Data.Total)total).PrintOn = (FastReport.BandBase)band;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTotalType(object total, FastReport.Data.TotalType type) => ((FastReport.Data.Total)total).TotalType = type;

        /// <summary>
        /// Returns the report's Dictionary, from which GetDictionaryTotals reads the Totals
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportDictionary(object report) => ((FastReport.Report)report).Dictionary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDictionaryTotals(object dictionary) => ((FastReport.Data.Dictionary)dictionary).Totals;
    }
}
