/*
 * Static accessors that ViewPlayer uses to build and fill FastReport reports from typed template
 * rows and ADO.NET data. Each accessor takes object arguments, casts them to the concrete type and
 * does one read, one write or one forwarded call. Template bytes go through WriteStreamBytes,
 * SeekStream and LoadReportFromStream into a Report. DataSet tables are named, registered and
 * looked up as data sources. Pages, bands, tables, cells, text objects, groups, sorts and totals
 * are then created, sized and placed through the setters, and SCOLUMNRow and Config lookups decide
 * which columns appear and how they are formatted. No accessor keeps state, so the caller decides
 * the order of calls.
 */
using DbMapping;
using FastReport;
using ElleTix.Db;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    using System.Collections;
    using FastReport.Data;
    using System.Drawing;
    using FastReport.Table;
    using FastReport.Utils;

    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        /// <summary>
        /// NoInlining keeps each of these one-line wrappers as its own call in stack traces and
        /// under the profiler. Each takes object and casts inside, so a wrong argument type fails
        /// here with InvalidCastException, not at the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAutoGenReport(object c) => ((DbMapping.SREPORTTEMPLATERow)c).AUTOGENREPORT;
        /// <summary>
        /// Reads STEMPLATEID from an SREPORTTEMPLATERow. GetTemplate and GetTemplateStyle read the
        /// other row type, STEMPLATERow, so passing one row type in place of the other throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplateId(object c) => ((DbMapping.SREPORTTEMPLATERow)c).STEMPLATEID;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplate(object c) => ((DbMapping.STEMPLATERow)c).TEMPLATE;
        /// <summary>
        /// Takes no arguments; the result depends only on StyleEditorForm.CreateStyleSchema.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataContext() { return ReportDesigner.StyleEditorForm.CreateStyleSchema(); }
        /// <summary>
        /// Despite the name, this returns whatever StyleEditorForm.CreateStyleSchema builds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplateStyle(object c) => ((DbMapping.STEMPLATERow)c).STYLE;
        /// <summary>
        /// The source comes first and the target DataTable second; only the target is cast here, so
        /// the source can be any object that ConvertTo.DataTable accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillDataTable(object c, object e) { ElleTix.Utils.ConvertTo.DataTable(c, (System.Data.DataTable)e); }
        /// <summary>
        /// Returns the table's own live DataRowCollection, so GetCount, GetRowAt, RemoveRowAt and
        /// GetDataEnumerator on it see later changes to the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object c) => ((System.Data.DataTable)c).Rows;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object c) => ((System.Data.InternalDataCollectionBase)c).Count;
        /// <summary>
        /// Works for any ADO.NET collection: DataRowCollection, DataTableCollection and
        /// DataColumnCollection all derive from InternalDataCollectionBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object c) { ReportDesigner.StyleEditorForm.FillStyleTable(c); }
        /// <summary>
        /// Despite the name, nothing is disposed: the argument goes to
        /// StyleEditorForm.FillStyleTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReportTemplate(object c) => ((DbMapping.SREPORTTEMPLATERow)c).TEMPLATE;
        /// <summary>
        /// Copies i bytes of e starting at index g. For a 10-byte array, g = 0 and i = 10 writes
        /// all of it; if g + i runs past the array length, ArgumentException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteStreamBytes(object c, object e, int g, int i) => ((System.IO.Stream)c).Write((byte[])e, g, i);
        /// <summary>
        /// After WriteStreamBytes the position sits at the end of the written bytes. Seek to 0 from
        /// SeekOrigin.Begin before LoadReportFromStream, or the load starts reading past the data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long SeekStream(object c, long e, System.IO.SeekOrigin g) => ((System.IO.Stream)c).Seek(e, g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadReportFromStream(object c, object e) => ((FastReport.Report)c).Load((System.IO.Stream)e);
        /// <summary>
        /// Returns the DataSet's live table collection, for use with GetTableAt and GetCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object c) => ((System.Data.DataSet)c).Tables;

        /// <summary>
        /// The index is zero-based; an index equal to or above the table count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object c, int e) => ((System.Data.DataTableCollection)c)[e];
        /// <summary>
        /// Call this before RegisterReportData, because registration takes each data source's name
        /// from TableName and FindDataSource later looks sources up by that name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableName(object c, object e) => ((System.Data.DataTable)c).TableName = (string)e;
        /// <summary>
        /// Registers all tables of the DataSet in one call, so tables added to the DataSet
        /// afterwards are not part of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterReportData(object c, object e) => ((FastReport.Report)c).RegisterData((System.Data.DataSet)e);
        /// <summary>
        /// The enumerator starts before the first item, so MoveToNextItem must return true before
        /// GetCurrentItem reads anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataEnumerator(object c) => ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
        /// <summary>
        /// Valid only after MoveToNextItem has returned true; the item comes back as object and is
        /// cast by whichever accessor uses it next.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c) => ((System.Collections.IEnumerator)c).Current;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableName(object c) => ((System.Data.DataTable)c).TableName;
        /// <summary>
        /// Looks a source up by its registered name, so it finds only tables registered earlier
        /// through RegisterReportData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindDataSource(object c, object e) => ((FastReport.Report)c).GetDataSource((string)e);
        /// <summary>
        /// Enabled belongs to the data source itself, so it affects every band bound to that
        /// source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComponentEnabled(object c, bool e) => ((FastReport.Data.DataComponentBase)c).Enabled = e;
        /// <summary>
        /// Returns false once the last item has been passed; after that, Current must not be read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object c) => ((System.Collections.IEnumerator)c).MoveNext();
        /// <summary>
        /// The index is zero-based. After RemoveRowAt(rows, 1) on 5 rows, the row that was at index
        /// 2 is now at index 1 and the count is 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object c, int e) => ((System.Data.DataRowCollection)c)[e];
        /// <summary>
        /// Takes no arguments; the result comes only from ColumnMappingForm.CreateColumnSchema.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnSchema() { return ReportTemplates.ColumnMappingForm.CreateColumnSchema(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplateConfig(object c) => ((DbMapping.SREPORTTEMPLATERow)c).CONFIG;
        /// <summary>
        /// The id is cast to string before Config.GetColumnByID is called; GetEnableConfigId,
        /// GetControlType and GetColumnFormat then read the SCOLUMNRow they are given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnById(object c) { return Config.GetColumnByID((string)c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnableConfigId(object c) => ((DbMapping.SCOLUMNRow)c).ENABLECONFIGID;
        /// <summary>
        /// Works with GetEnableConfigId: a column's ENABLECONFIGID is passed in here and turned
        /// into a bool by DbUtils.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEnabledByConfig(object c) { return DbUtils.GetTrueFalseByConfigID((string)c); }
        /// <summary>
        /// DataRowCollection.RemoveAt takes the row out of the table outright rather than marking
        /// it deleted, so no pending change is left for that row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveRowAt(object c, int e) => ((System.Data.DataRowCollection)c).RemoveAt(e);
        /// <summary>
        /// e is a filter in DataColumn expression syntax and g a sort such as "NAME ASC". The
        /// result is an array of the table's own DataRow objects, empty when nothing matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRows(object c, object e, object g) => ((System.Data.DataTable)c).Select((string)e, (string)g);
        /// <summary>
        /// Same as SelectRows but with no sort argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRowsByFilter(object c, object e) => ((System.Data.DataTable)c).Select((string)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReportPages(object c) => ((FastReport.Report)c).Pages;
        /// <summary>
        /// Needs a CollectionBase; ADO.NET collections go to GetCount instead, because the two
        /// accessors cast to different base types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object c) => ((System.Collections.CollectionBase)c).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPageAt(object c, int e) => ((FastReport.PageCollection)c)[e];
        /// <summary>
        /// AllObjects holds every descendant of the object, nested ones included, while
        /// GetChildObjects holds only its direct children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllObjects(object c) => ((FastReport.Base)c).AllObjects;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectAt(object c, int e) => ((FastReport.ObjectCollection)c)[e];
        /// <summary>
        /// The index is zero-based and later items move down one place, so a loop that removes
        /// items by index works from the highest index down to keep the remaining indexes valid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveItemAt(object c, int e) => ((System.Collections.CollectionBase)c).RemoveAt(e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToFloat(object c) { return ElleTix.Utils.ConvertTo.Float(c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeight(object c, float e) => ((FastReport.ComponentBase)c).Height = e;
        /// <summary>
        /// With CanGrow on, the component's height can increase at print time to fit its content,
        /// so the Height set here is only a starting size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCanGrow(object c, bool e) => ((FastReport.ReportComponentBase)c).CanGrow = e;
        /// <summary>
        /// The band prints once for each row of the given source; the cast to DataSourceBase lets
        /// the result of FindDataSource be passed straight in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandDataSource(object c, object e) => ((FastReport.DataBand)c).DataSource = (FastReport.Data.DataSourceBase)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPageChild(object c, object e) => ((FastReport.ReportPage)c).AddChild((FastReport.Base)e);
        /// <summary>
        /// Gives the object a name that is not yet used in its report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateUniqueObjectName(object c) => ((FastReport.Base)c).CreateUniqueName();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandSort(object c) => ((FastReport.DataBand)c).Sort;
        /// <summary>
        /// SortCollection.Add returns the index of the sort it just added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddSort(object c, object e) => ((FastReport.SortCollection)c).Add((FastReport.Sort)e);
        /// <summary>
        /// PaperWidth and the margins are in millimetres, while Width, Left and Top are in
        /// FastReport's screen units. For a 210 mm page with 10 mm margins the printable width is
        /// 190 mm, which is about 718 units at 3.78 units per millimetre.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetPaperWidth(object c) => ((FastReport.ReportPage)c).PaperWidth;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetRightMargin(object c) => ((FastReport.ReportPage)c).RightMargin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetLeftMargin(object c) => ((FastReport.ReportPage)c).LeftMargin;
        /// <summary>
        /// Forwards all nine arguments to BuildReportTable in the same order; only g has a type
        /// (float), and the rest stay object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeReportBuilder(object c, object e, float g, object i, object j, object m, object o, object p, object r) { return BuildReportTable(c, e, g, i, j, m, o, p, r); }
        /// <summary>
        /// Data points the group header at the DataBand whose rows it groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupData(object c, object e) => ((FastReport.GroupHeaderBand)c).Data = (FastReport.DataBand)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupIndex(object c, int e) => ((FastReport.ComponentBase)c).GroupIndex = e;
        /// <summary>
        /// A new group starts each time the condition's value changes from one row to the next. If
        /// the rows are not sorted by the same expression (see GetBandSort and AddSort), one value
        /// can end up split across several groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupCondition(object c, object e) => ((FastReport.GroupHeaderBand)c).Condition = (string)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupFooter(object c, object e) => ((FastReport.GroupHeaderBand)c).GroupFooter = (FastReport.GroupFooterBand)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object c) { return ElleTix.Utils.ConvertTo.Int(c); }
        /// <summary>
        /// Color.FromArgb(int) takes alpha from the top byte, then red, green and blue. 0xFF0000FF
        /// taken as an int gives opaque blue, while 0x000000FF has alpha 0 and is fully
        /// transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromArgb(int c) { return Color.FromArgb(c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFillColor(object c, System.Drawing.Color e) => ((FastReport.ReportComponentBase)c).FillColor = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBandChild(object c, object e) => ((FastReport.BandBase)c).AddChild((FastReport.Base)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildObjects(object c) => ((FastReport.Base)c).ChildObjects;
        /// <summary>
        /// Same enumerator pattern as GetDataEnumerator, but for CollectionBase collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object c) => ((System.Collections.CollectionBase)c).GetEnumerator();
        /// <summary>
        /// Top is measured from the parent object, so moving a child down by 5 units is
        /// SetTop(child, GetTop(child) + 5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetTop(object c) => ((FastReport.ComponentBase)c).Top;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTop(object c, float e) => ((FastReport.ComponentBase)c).Top = e;
        /// <summary>
        /// Despite the name, this only forwards its three arguments to ShowReport.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyBinding(object c, object e, object g) { ShowReport(c, e, g); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object c) { return ElleTix.Utils.ConvertTo.Decimal(c); }
        /// <summary>
        /// The cast rounds to the nearest float, which keeps about seven significant digits, so
        /// 123456789.5m becomes 123456792. Every decimal fits in the float range, so this cannot
        /// overflow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float DecimalToFloat(decimal c) { return (float)c; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessReport(object c) { ReportProcessor.Process(c); }
        /// <summary>
        /// SetFont casts to System.Drawing.Font, so the result has to be a Font when it is passed
        /// there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateReportFont(object c, object e) { return BuildReportFont(c, e); }
        /// <summary>
        /// Table is set even on a detached row made by CreateNewRow, so the schema can be reached
        /// before the row is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTable(object c) => ((System.Data.DataRow)c).Table;
        /// <summary>
        /// NewRow gives a row with the table's columns and default values but leaves it out of
        /// Rows; it is counted only after it has been added to the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object c) => ((System.Data.DataTable)c).NewRow();
        /// <summary>
        /// Math.Max returns NaN if either argument is NaN; otherwise it returns the larger value,
        /// so MaxFloat(40f, 55.5f) is 55.5f.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MaxFloat(float c, float e) { return System.Math.Max(c, e); }
        /// <summary>
        /// An unknown column name throws ArgumentException; storing DBNull.Value records a database
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, object e, object g) => ((System.Data.DataRow)c)[(string)e] = g;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWidth(object c, float e) => ((FastReport.ComponentBase)c).Width = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLeft(object c, float e) => ((FastReport.ComponentBase)c).Left = e;
        /// <summary>
        /// SetBorderLines and SetBorderColor cast what this returns to FastReport.Border.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBorder(object c) => ((FastReport.ReportComponentBase)c).Border;
        /// <summary>
        /// BorderLines is a set of flags, so BorderLines.Left | BorderLines.Right draws only the
        /// two sides and BorderLines.All draws the full box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderLines(object c, FastReport.BorderLines e) => ((FastReport.Border)c).Lines = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object c, System.Drawing.Color e) => ((FastReport.Border)c).Color = e;
        /// <summary>
        /// With AutoSize on, the row's height follows its content, and the value from
        /// SetRowMinHeight is the least height it keeps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowAutoSize(object c, bool e) => ((FastReport.Table.TableRow)c).AutoSize = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowMinHeight(object c, float e) => ((FastReport.Table.TableRow)c).MinHeight = e;
        /// <summary>
        /// MaxWidth caps how wide the column can become when it sizes itself to its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnMaxWidth(object c, float e) => ((FastReport.Table.TableColumn)c).MaxWidth = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c) => ((FastReport.Table.TableBase)c).Columns;
        /// <summary>
        /// FRCollectionBase.Add returns the index at which the item was placed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddItem(object c, object e) => ((FastReport.Utils.FRCollectionBase)c).Add((FastReport.Base)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHorzAlign(object c, FastReport.HorzAlign e) => ((FastReport.TextObject)c).HorzAlign = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVertAlign(object c, FastReport.VertAlign e) => ((FastReport.TextObject)c).VertAlign = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextColor(object c, System.Drawing.Color e) => ((FastReport.TextObject)c).TextColor = e;
        /// <summary>
        /// string.Concat treats a null part as empty, so ("A", null, "B", "C") gives "ABC"; any
        /// argument that is not a string throws on the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e, object g, object i) { return string.Concat((string)c, (string)e, (string)g, (string)i); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object e) => ((FastReport.TextObjectBase)c).Text = (string)e;
        /// <summary>
        /// Forwards to FormatCellValue with the bool passed through unchanged as the third
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatValue(object c, object e, bool g, object i) { return FormatCellValue(c, e, g, i); }
        /// <summary>
        /// The expression is evaluated for each row of the Evaluator band and the results are
        /// combined according to TotalType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTotalExpression(object c, object e) => ((FastReport.Data.Total)c).Expression = (string)e;
        /// <summary>
        /// IndexOf returns -1 when the text is absent and 0 for an empty search string; passing -1
        /// on to SubstringFrom throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object e) => ((string)c).IndexOf((string)e);
        /// <summary>
        /// "ABCDE" from index 2 gives "CDE". A start equal to the length returns an empty string,
        /// and anything beyond it throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int e) => ((string)c).Substring(e);
        /// <summary>
        /// Every occurrence is replaced. An empty search string throws ArgumentException, and a
        /// null replacement removes the matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g) => ((string)c).Replace((string)e, (string)g);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetObjectName(object c, object e) => ((FastReport.Base)c).Name = (string)e;
        /// <summary>
        /// PrintOn is the band where the total appears, and by default the running value is reset
        /// each time that band prints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTotalPrintOn(object c, object e) => ((FastReport.Data.Total)c).PrintOn = (FastReport.BandBase)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTotalType(object c, FastReport.Data.TotalType e) => ((FastReport.Data.Total)c).TotalType = e;
        /// <summary>
        /// Evaluator is the data band whose rows feed the total; together with PrintOn it sets the
        /// total's scope, for example a group's data band with that group's footer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTotalEvaluator(object c, object e) => ((FastReport.Data.Total)c).Evaluator = (FastReport.DataBand)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReportDictionary(object c) => ((FastReport.Report)c).Dictionary;
        /// <summary>
        /// A Total added to this collection through AddItem can be used in text expressions by its
        /// Name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDictionaryTotals(object c) => ((FastReport.Data.Dictionary)c).Totals;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectName(object c) => ((FastReport.Base)c).Name;
        /// <summary>
        /// ColSpan counts this cell too, so a value of 3 makes the cell cover its own column and
        /// the next two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColSpan(object c, int e) => ((FastReport.Table.TableCell)c).ColSpan = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlType(object c) => ((DbMapping.SCOLUMNRow)c).CONTROLTYPE;
        /// <summary>
        /// The == operator on strings compares ordinally and case-sensitively; two nulls are equal,
        /// but null and "" are not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object e) { return (string)c == (string)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetWidth(object c) => ((FastReport.ComponentBase)c).Width;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureDataColumn(object c, object e) => ((FastReport.PictureObject)c).DataColumn = (string)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool e) => ((FastReport.ComponentBase)c).Visible = e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellChild(object c, object e) => ((FastReport.Table.TableCell)c).AddChild((FastReport.Base)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object e) => ((FastReport.TextObject)c).Font = (System.Drawing.Font)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRowChild(object c, object e) => ((FastReport.Table.TableRow)c).AddChild((FastReport.Base)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c) => ((FastReport.Table.TableBase)c).Rows;
        /// <summary>
        /// IParent covers any container, so this adds a child when the parent's concrete type is
        /// not known in advance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddParentChild(object c, object e) => ((FastReport.IParent)c).AddChild((FastReport.Base)e);
        /// <summary>
        /// Gives all of the table's parts unique names in one call, whereas CreateUniqueObjectName
        /// handles a single object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureUniqueNames(object c) => ((FastReport.Table.TableBase)c).CreateUniqueNames();
        /// <summary>
        /// Format is a .NET format string; for example, "N2" shows 1234.5 as 1,234.50 in an English
        /// culture. SetTextFormat then attaches the format object to a text object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomFormat(object c, object e) => ((FastReport.Format.CustomFormat)c).Format = (string)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextFormat(object c, object e) => ((FastReport.TextObjectBase)c).Format = (FastReport.Format.FormatBase)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumns(object c) => ((System.Data.DataTable)c).Columns;
        /// <summary>
        /// Unlike DataRow's string indexer, DataColumnCollection returns null for an unknown name
        /// instead of throwing, so a missing column shows up here as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object c, object e) => ((System.Data.DataColumnCollection)c)[(string)e];
        /// <summary>
        /// DataType is the CLR type the column holds, for example typeof(decimal) for a decimal
        /// column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetColumnDataType(object c) => ((System.Data.DataColumn)c).DataType;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnFormat(object c) => ((DbMapping.SCOLUMNRow)c).FORMAT;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountDbRows(object c) { return DbUtils.CountRows(c); }
        /// <summary>
        /// The message must be a string; isErrorMessage is passed unchanged to
        /// SystemTesting.SetLog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteTestLog(object c, bool isErrorMessage) { SystemTesting.SetLog((string)c, isErrorMessage); }
    }
}
