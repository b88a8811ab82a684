/*
 * Each static member wraps one property read, property write or method call on a value passed in
 * as object, so callers can work with database rows, grid columns, FastReport objects and strings
 * without knowing their types. Each member casts its arguments to a fixed type and makes a single
 * call. A wrong runtime type throws InvalidCastException, and a null target passes the cast but
 * throws NullReferenceException at the member access. Several helpers are built to chain: GetRows
 * feeds GetRowEnumerator, then MoveNextItem, GetCurrent and DisposeObject. SaveReportTo, GetBytes,
 * SetTemplateData and UpdateTemplateRow take a report's bytes into a template row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;

using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using FastReport;
using FastReport.Editor;
using FastColoredTextBoxNS;


namespace App.Reporting
{
    internal partial class ReportEditForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        internal static void RunStartup()
        {
            Startup.StartupHelper.BoeOhU7FKmS7A();
        }

        /// <summary>
        /// The value must already be a KryptonPage, and selecting it switches the navigator's
        /// visible page.
        /// </summary>
        internal static void SelectNavigatorPage(object target, object value)
        {
            ((KryptonNavigator)target).SelectedPage = (KryptonPage)value;
        }

        internal static object GetDatabase()
        {
            return Config.Db;
        }

        /// <summary>
        /// The target must be a Database and the key a string (null is allowed through the cast).
        /// Whatever Database.GetTable returns is handed back unchanged.
        /// </summary>
        internal static object GetTable6(object target, object value)
        {
            return ((Database)target).GetTable((String)value);
        }

        /// <summary>
        /// The result is a DataRowCollection, which derives from InternalDataCollectionBase, so it
        /// can be passed straight to GetRowEnumerator.
        /// </summary>
        internal static object GetRows(object target)
        {
            return ((DataTable)target).Rows;
        }

        /// <summary>
        /// The enumerator starts before the first row, so MoveNextItem must return true before
        /// GetCurrent yields a row.
        /// </summary>
        internal static object GetRowEnumerator(object target)
        {
            return ((System.Data.InternalDataCollectionBase)target).GetEnumerator();
        }

        /// <summary>
        /// Per the IEnumerator contract, the value is only defined after MoveNextItem has returned
        /// true. Before the first move, or after the last, it is not a valid element.
        /// </summary>
        internal static object GetCurrent(object target)
        {
            return ((IEnumerator)target).Current;
        }

        /// <summary>
        /// The returned ObjectCollection is the target type AddComboItem expects, so the two are
        /// used as a pair.
        /// </summary>
        internal static object GetComboItems(object target)
        {
            return ((DataGridViewComboBoxColumn)target).Items;
        }

        /// <summary>
        /// The DataRow string indexer throws ArgumentException for an unknown column name. A null
        /// field comes back as DBNull.Value, not as null, so callers compare against DBNull.
        /// </summary>
        internal static object GetRowValue(object target, object value)
        {
            return ((DataRow)target)[(string)value];
        }

        /// <summary>
        /// Returns the zero-based index of the added item; for a column whose Items was empty, the
        /// first Add returns 0.
        /// </summary>
        internal static int AddComboItem(object target, object value)
        {
            return ((DataGridViewComboBoxCell.ObjectCollection)target).Add(value);
        }

        /// <summary>
        /// Returns false once the sequence is exhausted, which is the signal to stop reading
        /// GetCurrent.
        /// </summary>
        internal static bool MoveNextItem(object target)
        {
            return ((IEnumerator)target).MoveNext();
        }

        /// <summary>
        /// Throws InvalidCastException if the target does not implement IDisposable, so only
        /// disposable enumerators or resources can be passed.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void RunPendingAction(object target)
        {
            ((ColumnDesigner.ColumnTreeEditor)target).EnableNodes();
        }

        internal static object CopyDatabase(object target)
        {
            return ((Database)target).Copy();
        }

        /// <summary>
        /// Always returns true; ReturnFalse below is its constant counterpart.
        /// </summary>
        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        internal static object GetFieldId(object target)
        {
            return ((No1FieldMapper)target).ID;
        }

        /// <summary>
        /// String.Length: "abc" gives 3, and an empty string gives 0.
        /// </summary>
        internal static int GetTextLength(object target)
        {
            return ((String)target).Length;
        }

        /// <summary>
        /// The key is passed through as object to the No1FieldMapper indexer without a cast.
        /// </summary>
        internal static object GetFieldValue(object target, object value)
        {
            return ((No1FieldMapper)target)[value];
        }

        internal static long GetMaxAutoId(object target)
        {
            return DbUtils.GetMaxAutoID((string)target);
        }

        internal static void SetMapValue(object target, object value)
        {
            ((No1FieldMap)target).Value = value;
        }

        /// <summary>
        /// Control.Text is returned boxed as object, so callers cast back to string.
        /// </summary>
        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        internal static object ToByteArray(object target)
        {
            return ConvertTo.ByteArr(target);
        }

        internal static object GetGridDataSource(object target)
        {
            return ((DataGridView)target).DataSource;
        }

        /// <summary>
        /// DataTable.WriteXml throws InvalidOperationException when the table has no TableName.
        /// Give the table a name before writing.
        /// </summary>
        internal static void WriteTableXml(object target, object value)
        {
            ((DataTable)target).WriteXml((TextWriter)value);
        }

        /// <summary>
        /// Passes back the bool from No1FieldMapper.Update unchanged.
        /// </summary>
        internal static bool SaveChanges(object target)
        {
            return ((No1FieldMapper)target).Update();
        }

        internal static void SetTemplateName(object target, object value)
        {
            ((SREPORTTEMPLATERow)target).NAME = (string)value;
        }

        internal static void SetTemplateReportId(object target, object value)
        {
            ((SREPORTTEMPLATERow)target).SREPORTID = (string)value;
        }

        internal static object GetLookupValue(object target)
        {
            return ((No1LookupEdit)target).StringValue;
        }

        internal static void SetTemplateImageId(object target, object value)
        {
            ((SREPORTTEMPLATERow)target).SIMAGEID = (string)value;
        }

        internal static bool IsChecked(object target)
        {
            return ((System.Windows.Forms.CheckBox)target).Checked;
        }

        /// <summary>
        /// FastReport writes the report definition into the stream at its current position.
        /// </summary>
        internal static void SaveReportTo(object target, object value)
        {
            ((FastReport.Report)target).Save((Stream)value);
        }

        /// <summary>
        /// Returns the new position. For example, offset 0 with SeekOrigin.Begin rewinds the stream
        /// to 0 so it can be read from the start.
        /// </summary>
        internal static long SeekStream(object target, long offset, SeekOrigin origin)
        {
            return ((Stream)target).Seek(offset, origin);
        }

        /// <summary>
        /// MemoryStream.ToArray copies the whole buffer whatever the current Position is, so the
        /// result holds every byte written so far.
        /// </summary>
        internal static object GetBytes(object target)
        {
            return ((MemoryStream)target).ToArray();
        }

        /// <summary>
        /// The value must be a byte[] such as the one from GetBytes. Any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetTemplateData(object target, object value)
        {
            ((SREPORTTEMPLATERow)target).TEMPLATE = (byte[])value;
        }

        internal static void UpdateTemplateRow(object target)
        {
            ((BaseRow<SREPORTTEMPLATEInfo>)target).Update();
        }

        /// <summary>
        /// The ID is returned as object. SetLastTemplateId casts its value to string, so an ID
        /// passed on from here must be a string at runtime.
        /// </summary>
        internal static object GetTemplateId(object target)
        {
            return ((SREPORTTEMPLATERow)target).ID;
        }

        internal static void SetLastTemplateId(object target, object value)
        {
            ((SREPORTRow)target).LASTTEMPLATEID = (string)value;
        }

        internal static void UpdateReportRow(object target)
        {
            ((BaseRow<SREPORTInfo>)target).Update();
        }

        internal static void SetBusyState(bool value)
        {
            App.Editing.BuildToolPanel.ConfigureRuntime(value);
        }

        /// <summary>
        /// For a form shown with ShowDialog, setting any value other than DialogResult.None closes
        /// the form.
        /// </summary>
        internal static void SetDialogResult(object target, DialogResult value)
        {
            ((Form)target).DialogResult = value;
        }

        internal static object GetDataRow2(object target)
        {
            return ((No1FieldMapper)target).GetDataRow();
        }

        internal static object ToDisplayString(object target)
        {
            return ((No1FieldMap)target).ToStringValue();
        }

        internal static bool IsRowNull(object target)
        {
            return ((BaseRow<SREPORTInfo>)target).IsNull;
        }

        internal static object ResolveSortOrder(object target, object value)
        {
            return No1TreeTable.GetSortOrder((string)target, (string)value);
        }

        internal static object GetParentDirectory(object target)
        {
            return ((SREPORTRow)target).PARENTDIR;
        }

        internal static long GetAutoId(object target)
        {
            return ((SREPORTRow)target).AUTOID;
        }

        /// <summary>
        /// String.Concat(object, object, object) treats null as empty and calls ToString on the
        /// others. For example, ("a", null, 5) gives "a5".
        /// </summary>
        internal static object ConcatObjects(object first, object second, object third)
        {
            return String.Concat(first, second, third);
        }

        internal static void SetIsChanged(object target, bool value)
        {
            ((No1FieldMapper)target).IsChanged = value;
        }

        internal static void SetControlEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }

        internal static void FillByName(object target, object value)
        {
            ((No1FieldMapper)target).Fill((String)value);
        }

        internal static object GetColumns(object target)
        {
            return ((DataTable)target).Columns;
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle into its Type; the result fits the type parameter of
        /// AddColumn.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns the new DataColumn. DataColumnCollection.Add throws DuplicateNameException if
        /// the table already has a column with that name.
        /// </summary>
        internal static object AddColumn(object target, object name, Type type)
        {
            return ((System.Data.DataColumnCollection)target).Add((String)name, type);
        }

        /// <summary>
        /// NewRow gives a detached row with the table's columns. It is not part of the table until
        /// AddRow is called with it.
        /// </summary>
        internal static object CreateRow(object target)
        {
            return ((DataTable)target).NewRow();
        }

        /// <summary>
        /// The row must have been created by this table's NewRow. A row that already belongs to a
        /// table throws ArgumentException.
        /// </summary>
        internal static void AddRow(object target, object value)
        {
            ((DataRowCollection)target).Add((DataRow)value);
        }

        /// <summary>
        /// An unknown column name throws ArgumentException, and a value that cannot be converted to
        /// the column's DataType is rejected by the row.
        /// </summary>
        internal static void SetRowValue(object target, object name, object value)
        {
            ((DataRow)target)[(String)name] = value;
        }

        internal static void SetBandTag(object target, object value)
        {
            ((DataGridViewBand)target).Tag = value;
        }

        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand)target).Visible = value;
        }

        /// <summary>
        /// DataGridViewColumn.Width throws ArgumentOutOfRangeException when the value is below the
        /// column's MinimumWidth.
        /// </summary>
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }

        internal static object GetGridColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        /// <summary>
        /// Returns the index at which the column was placed in the grid's column collection.
        /// </summary>
        internal static int AddGridColumn(object target, object value)
        {
            return ((DataGridViewColumnCollection)target).Add((DataGridViewColumn)value);
        }

        internal static void SetGridDataSource(object target, object value)
        {
            ((DataGridView)target).DataSource = value;
        }

        internal static object GetReportRunner()
        {
            return ReportRunner.CreateParamTable();
        }

        internal static object GetMapValue(object target)
        {
            return ((No1FieldMap)target).Value;
        }

        internal static object ToStringFromBytes(object target)
        {
            return ConvertTo.StringEx((byte[])target);
        }

        /// <summary>
        /// Returns the XmlReadMode the DataTable reports for the read.
        /// </summary>
        internal static XmlReadMode ReadTableXml(object target, object value)
        {
            return ((DataTable)target).ReadXml((TextReader)value);
        }

        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        internal static void SetFieldValue(object target, object name, object value)
        {
            ((No1FieldMapper)target).SetValue((String)name, value);
        }

        internal static bool IsCloseAllowed(object target)
        {
            return ((No1Manager)target).CanClose;
        }

        /// <summary>
        /// Setting Cancel to true on the event args stops the operation that raised the event, such
        /// as a form closing.
        /// </summary>
        internal static void SetCancel(object target, bool value)
        {
            ((CancelEventArgs)target).Cancel = value;
        }

        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        /// <summary>
        /// With true, the second panel is hidden and the first panel takes the container's space.
        /// </summary>
        internal static void SetPanel2Collapsed(object target, bool value)
        {
            ((KryptonSplitContainer)target).Panel2Collapsed = value;
        }

        internal static void SetComponentWidth(object target, float value)
        {
            ((FastReport.ComponentBase)target).Width = value;
        }

        internal static void SetTextObjectText(object target, object value)
        {
            ((FastReport.TextObjectBase)target).Text = (string)value;
        }

        internal static void SetObjectName(object target, object value)
        {
            ((FastReport.Base)target).Name = (string)value;
        }

        internal static void SetVertAlign(object target, FastReport.VertAlign value)
        {
            ((FastReport.TextObject)target).VertAlign = value;
        }

        internal static void SetHorzAlign(object target, FastReport.HorzAlign value)
        {
            ((FastReport.TextObject)target).HorzAlign = value;
        }

        /// <summary>
        /// System.Drawing.Font is immutable. To change one aspect, build a new Font, for example
        /// from GetFontFamily's result, and assign it with SetTextFont.
        /// </summary>
        internal static object GetTextFont(object target)
        {
            return ((FastReport.TextObject)target).Font;
        }

        internal static object GetFontFamily(object target)
        {
            return ((System.Drawing.Font)target).FontFamily;
        }

        internal static void SetTextFont(object target, object value)
        {
            ((FastReport.TextObject)target).Font = (System.Drawing.Font)value;
        }

        internal static void SetComponentLeft(object target, float value)
        {
            ((FastReport.ComponentBase)target).Left = value;
        }

        internal static void SetComponentHeight(object target, float value)
        {
            ((FastReport.ComponentBase)target).Height = value;
        }

        internal static void SetComponentTop(object target, float value)
        {
            ((FastReport.ComponentBase)target).Top = value;
        }

        /// <summary>
        /// The target must implement FastReport.IParent and the value must derive from
        /// FastReport.Base. Otherwise the cast throws InvalidCastException.
        /// </summary>
        internal static void AddChildObject(object target, object value)
        {
            ((FastReport.IParent)target).AddChild((FastReport.Base)value);
        }

        internal static void AssignUniqueName(object target)
        {
            ((FastReport.Base)target).CreateUniqueName();
        }

        /// <summary>
        /// String.ToUpper uses the current culture's casing rules, so the result can differ between
        /// machine locales.
        /// </summary>
        internal static object ToUpperText(object target)
        {
            return ((String)target).ToUpper();
        }

        /// <summary>
        /// The string == operator compares ordinally and is case sensitive. "Ab" and "ab" are
        /// unequal, and two nulls are equal.
        /// </summary>
        internal static bool AreTextEqual(object first, object second)
        {
            return ((String)first == (String)second);
        }

        /// <summary>
        /// On Windows this is the two-character sequence carriage return plus line feed.
        /// </summary>
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// String + treats a null operand as empty. For example, null + "x" gives "x".
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return ((String)first + (String)second);
        }

        /// <summary>
        /// Null elements count as empty strings, but a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatArray(object values)
        {
            return String.Concat((String[])values);
        }

        /// <summary>
        /// Removes leading and trailing white space only. "  a b  " becomes "a b".
        /// </summary>
        internal static object TrimText(object target)
        {
            return ((String)target).Trim();
        }

        /// <summary>
        /// The enumerator follows the same MoveNextItem and GetCurrent pattern as the row
        /// enumerator.
        /// </summary>
        internal static object GetItemEnumerator(object target)
        {
            return ((BaseCollection)target).GetEnumerator();
        }

        internal static bool IsBandVisible(object target)
        {
            return ((DataGridViewBand)target).Visible;
        }

        /// <summary>
        /// DisplayIndex is the column's on-screen position, which can differ from its index in the
        /// collection after columns are reordered.
        /// </summary>
        internal static int GetDisplayIndex(object target)
        {
            return ((DataGridViewColumn)target).DisplayIndex;
        }

        internal static int GetColumnWidth(object target)
        {
            return ((DataGridViewColumn)target).Width;
        }

        /// <summary>
        /// With AutoSize on, the row height follows its contents, and SetRowMinHeight keeps it from
        /// shrinking below the given minimum.
        /// </summary>
        internal static void SetRowAutoSize(object target, bool value)
        {
            ((FastReport.Table.TableRow)target).AutoSize = value;
        }

        internal static void SetRowMinHeight(object target, float value)
        {
            ((FastReport.Table.TableRow)target).MinHeight = value;
        }

        internal static object GetTableColumns(object target)
        {
            return ((FastReport.Table.TableBase)target).Columns;
        }

        internal static int AddReportObject(object target, object value)
        {
            return ((FastReport.Utils.FRCollectionBase)target).Add((FastReport.Base)value);
        }

        internal static object GetColumnHeaderText(object target)
        {
            return ((DataGridViewColumn)target).HeaderText;
        }

        /// <summary>
        /// An empty oldValue throws ArgumentException, and a null newValue deletes each occurrence.
        /// For example, "a-b-c" with "-" and "" gives "abc".
        /// </summary>
        internal static object ReplaceText(object target, object oldValue, object newValue)
        {
            return ((String)target).Replace((String)oldValue, (String)newValue);
        }

        /// <summary>
        /// Hands the string to DbUtils.LoaiBoDauTiengViet and returns whatever it produces.
        /// </summary>
        internal static object RemoveVietnameseDiacritics(object target)
        {
            return DbUtils.LoaiBoDauTiengViet((string)target);
        }

        internal static object ConcatStrings(object first, object second, object third)
        {
            return ((String)first + (String)second + (String)third);
        }

        internal static object GetBorder(object target)
        {
            return ((FastReport.ReportComponentBase)target).Border;
        }

        /// <summary>
        /// BorderLines is a flag set, so sides can be combined. For example, Left together with
        /// Right draws only the vertical edges.
        /// </summary>
        internal static void SetBorderLines(object target, FastReport.BorderLines value)
        {
            ((FastReport.Border)target).Lines = value;
        }

        /// <summary>
        /// Always returns Color.Black, for use as the value passed to SetBorderColor.
        /// </summary>
        internal static System.Drawing.Color GetDefaultBorderColor()
        {
            return System.Drawing.Color.Black;
        }

        internal static void SetBorderColor(object target, System.Drawing.Color value)
        {
            ((FastReport.Border)target).Color = value;
        }

        internal static object GetBandTag(object target)
        {
            return ((DataGridViewBand)target).Tag;
        }

        internal static void SetTotalExpression(object target, object value)
        {
            ((FastReport.Data.Total)target).Expression = (string)value;
        }

        /// <summary>
        /// Returns -1 when the value is absent and 0 when it is empty. For "key=val", searching "="
        /// gives 3.
        /// </summary>
        internal static int IndexOfText(object target, object value)
        {
            return ((String)target).IndexOf((String)value);
        }

        /// <summary>
        /// "abcdef" from 2 gives "cdef". A start equal to Length gives an empty string, and a
        /// larger start throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringFrom(object target, int startIndex)
        {
            return ((String)target).Substring(startIndex);
        }

        /// <summary>
        /// The value must be a FastReport BandBase; it sets the band on which the total is printed.
        /// </summary>
        internal static void SetTotalPrintOn(object target, object value)
        {
            ((FastReport.Data.Total)target).PrintOn = (FastReport.BandBase)value;
        }

        internal static void SetTotalType(object target, FastReport.Data.TotalType value)
        {
            ((FastReport.Data.Total)target).TotalType = value;
        }

        internal static object GetReportDictionary(object target)
        {
            return ((FastReport.Report)target).Dictionary;
        }

        /// <summary>
        /// Reached through GetReportDictionary, this yields the report's totals collection, where
        /// Total objects configured by the setters above can be added.
        /// </summary>
        internal static object GetDictionaryTotals(object target)
        {
            return ((FastReport.Data.Dictionary)target).Totals;
        }
    }
}
