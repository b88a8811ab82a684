/*
 * Gives the rest of Config untyped entry points. Most methods take their arguments as object, cast
 * them to one concrete type and make a single call, property read or property write on a data row,
 * Hashtable, ImageList, FastReport report, WinForms control, database helper or another Config
 * member. Every method is marked NoInlining, so the JIT keeps each one as a separate call instead
 * of folding its body into the caller. The file holds no state of its own. A wrong argument type
 * throws InvalidCastException at the cast, and a null argument gets through the cast but throws
 * NullReferenceException when a member is read. Callers must chain these wrappers in the order the
 * underlying APIs need, such as setting row fields before the matching Update wrapper, or setting
 * printer and parameter values before PrepareReport and PrintPreparedReport.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DbMapping;
using FastReport;
using FastReport.Data;
using FastReport.Export;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using ReportDesigner;
using TreeDataHost;

namespace ElleTix.Sys
{
	public partial class Config
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTickCount()
		{
			// Environment.TickCount counts milliseconds since system start and wraps to negative
			// values after about 24.9 days, so elapsed time should come from subtracting two
			// readings, not from comparing them.
			return Environment.TickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescName(object c)
		{
			return ((STABLEDESCRow)c).NAME;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key already exists and
		/// ArgumentNullException for a null key. Use SetHashtableValue when overwriting is
		/// intended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToHashtable(object c, object e, object g)
		{
			((Hashtable)c).Add(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescId(object c)
		{
			return ((STABLEDESCRow)c).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDatabaseSqlServer(object c)
		{
			return ((Database)c).IsSqlServer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object c)
		{
			return ConvertTo.Int(c);
		}

		/// <summary>
		/// On Hashtable, ContainsKey and Contains both test keys only, so this and
		/// HashtableContains return the same answer for the same key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HashtableHasKey(object c, object e)
		{
			return ((Hashtable)c).ContainsKey(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableValue(object c, object e)
		{
			// A missing key yields null rather than an exception, so a stored null and an absent
			// key look the same here. Check first with HashtableHasKey when that matters.
			return ((Hashtable)c)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringStartsWith(object c, object e)
		{
			// string.StartsWith(string) compares with the current culture. An empty prefix returns
			// true, and a null prefix throws ArgumentNullException.
			return ((string)c).StartsWith((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescDescription(object c, object e)
		{
			((STABLEDESCRow)c).DESCRIPTION = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescName(object c, object e)
		{
			((STABLEDESCRow)c).NAME = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescItemType(object c, int e)
		{
			((STABLEDESCRow)c).ITEMTYPE = e;
		}

		/// <summary>
		/// The cast to BaseRow&lt;STABLEDESCInfo&gt; means the row must derive from that base. The
		/// STABLEDESC setters above only change the row object, so they need to run before this
		/// call for Update to see the new values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateStableDescRow(object c)
		{
			((BaseRow<STABLEDESCInfo>)c).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HashtableContains(object c, object e)
		{
			return ((Hashtable)c).Contains(e);
		}

		/// <summary>
		/// Unlike AddToHashtable, the indexer adds a missing key and silently replaces an existing
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHashtableValue(object c, object e, object g)
		{
			((Hashtable)c)[e] = g;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSystemInstance()
		{
			// MiraRix is used as it stands. The wrapper only returns what GetInstance gives back.
			return MiraRix.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWrappedValue(object c)
		{
			return ((TreeDataPanel)c).GetTreeData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadTreeData(object c, object e, object g)
		{
			((ITreeDataMg)c).LoadData((Image)e, (string)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImgList()
		{
			return Config.ImgList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageListImages(object c)
		{
			return ((ImageList)c).Images;
		}

		/// <summary>
		/// Together with GetImageAt, this bounds an index loop: valid indexes run from 0 to Count -
		/// 1, so a count of 0 means no index is valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetImageCount(object c)
		{
			return ((ImageList.ImageCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertImageIdToIndex(object c)
		{
			return Config.ImageIDToIndex((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageAt(object c, int e)
		{
			// The ImageCollection indexer throws ArgumentOutOfRangeException for an index below 0
			// or at or above Count.
			return ((ImageList.ImageCollection)c)[e];
		}

		/// <summary>
		/// ColorDepth and ImageSize apply to the whole ImageList, not to single images.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListColorDepth(object c, ColorDepth e)
		{
			((ImageList)c).ColorDepth = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListSize(object c, Size e)
		{
			((ImageList)c).ImageSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectRows(object c, object e)
		{
			return DbUtils.Select((string)c, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSImageData(object c)
		{
			return ((SIMAGERow)c).IMAGE;
		}

		/// <summary>
		/// Stream.Write copies i bytes starting at offset g of the array. With a 100-byte array, g
		/// = 0 and i = 100 write every byte, while g + i above 100 throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBytes(object c, object e, int g, int i)
		{
			((Stream)c).Write((byte[])e, g, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImageFromStream(object c)
		{
			// Image.FromStream reads from the stream's current position, so a stream just filled
			// by WriteStreamBytes must be rewound first. GDI+ also needs the stream to stay open
			// for as long as the image is used.
			return Image.FromStream((Stream)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSImageId(object c)
		{
			return ((SIMAGERow)c).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddImageToCollection(object c, object e)
		{
			((ImageList.ImageCollection)c).Add((Image)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceFirst()
		{
			return Resources.FirstResource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceSecond()
		{
			return Resources.SecondResource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceThird()
		{
			return Resources.ThirdResource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceFourth()
		{
			return Resources.FourthResource();
		}

		/// <summary>
		/// The two CreateAeForm wrappers reach different overloads. This one passes a
		/// CustomAeFormHandler as the middle argument, while CreateAeFormByType passes an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateAeFormWithHandler(object c, object e, object g)
		{
			return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableDescByName(object c)
		{
			return Config.GetTableDesc((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescFunctionId(object c)
		{
			return ((STABLEDESCRow)c).SFUNCTIONID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanLoginDatabase(object c)
		{
			return DbUtils.CanLogin((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateAeFormByType(object c, int loai, object e)
		{
			return Config.CreateAeForm((string)c, loai, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDynamicAeFormFunctionId(object c)
		{
			return ((DynamicAeForm)c).SFUNCTIONID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDynamicAeFormTsFunctionId(object c)
		{
			return ((DynamicAeFormTs)c).SFUNCTIONID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReloadAddEditForm(object c, object e)
		{
			((IAddEditForm)c).ReLoad((string)e);
		}

		/// <summary>
		/// ShowDialog blocks until the form closes and returns its DialogResult. A form shown
		/// modally is not disposed when it closes, so the caller owns its disposal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object c)
		{
			return ((Form)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStateSaved(object c)
		{
			return ((ISaveStateSupport)c).IsDataSaved();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableConfigByName(object c)
		{
			return Config.GetTableConfig((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentCursor(object c)
		{
			// Cursor.Current changes the cursor only until the next mouse message. Passing
			// GetDefaultCursor's result restores the normal cursor after a wait cursor.
			Cursor.Current = (Cursor)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStableDescUseDefaultAeForm(object c)
		{
			return ((STABLEDESCRow)c).USEDEFAULTAEFORM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescTsLayout(object c)
		{
			return ((STABLEDESCRow)c).TSLAYOUT;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescAeLayout(object c)
		{
			return ((STABLEDESCRow)c).AELAYOUT;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStableDescTableType(object c)
		{
			return ((STABLEDESCRow)c).TABLETYPE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSFormClassName(object c)
		{
			return ((SFORMRow)c).CLASSNAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMemberName(object c)
		{
			return ((MemberInfo)c).Name;
		}

		/// <summary>
		/// Reads the LOAI column. GetSFormFormType reads the separate FORMTYPE column, so the two
		/// wrappers are not interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSFormType(object c)
		{
			return ((SFORMRow)c).LOAI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object c, object e)
		{
			((Control)c).Text = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInstalledPrinters()
		{
			return PrinterSettings.InstalledPrinters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPrinterCount(object c)
		{
			// Gives 0 when no printer is installed, which the caller can use to skip the print
			// path before setting a printer name.
			return ((PrinterSettings.StringCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReportParameters(object c)
		{
			return ((Report)c).Parameters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object c)
		{
			// The cast needs the collection to derive from CollectionBase. Any other collection
			// passed here throws InvalidCastException.
			return ((CollectionBase)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReportObjectName(object c)
		{
			return ((FastReport.Base)c).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PrepareReport(object c)
		{
			// FastReport must prepare a report before PrintPreparedReport can print it, and
			// Prepare returns false when preparation did not succeed. Printer name, dialog flag
			// and parameter values should be set before this call so they shape the prepared
			// pages.
			return ((Report)c).Prepare();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadIniString(object c, object e, object g)
		{
			return IniFile.GetString((string)c, (string)e, (string)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReportPrintSettings(object c)
		{
			return ((Report)c).PrintSettings;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPrinterName(object c, object e)
		{
			((PrintSettings)c).Printer = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowPrintDialog(object c, bool e)
		{
			((PrintSettings)c).ShowDialog = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParameterValue(object c, object e)
		{
			((Parameter)c).Value = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrintPreparedReport(object c)
		{
			((Report)c).PrintPrepared();
		}

		/// <summary>
		/// The delegate is invoked directly, so a null handler throws NullReferenceException.
		/// Callers check it before calling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeAfterReportPrinted(object c, object e)
		{
			((AfterReportPrintedHandler)c)((Report)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c)
		{
			// string.Concat treats null array elements as empty strings, but a null array throws
			// ArgumentNullException.
			return string.Concat((string[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowYesNoMessage(object c)
		{
			return Msg.ShowYesNo((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowInfoMessage(object c)
		{
			Msg.ShowInfo((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ForwardPrintInvoice(object c, object e, object g, object i, bool j, object m, object o, int p, object r)
		{
			// The nine arguments pass through with no casts, so any type checking happens in
			// DispatchPrintInvoice.
			Config.DispatchPrintInvoice(c, e, g, i, j, m, o, p, r);
		}

		/// <summary>
		/// The PrintInvoice wrappers are told apart by their argument lists. This one has a
		/// trailing string and no template-select flag, and it returns nothing, while the
		/// template-select and simple forms return the bool from their overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrintInvoiceCopies(object c, object e, object g, object i, bool showPreview, object j, object m, int soLan)
		{
			Config.PrintInvoice((STABLEDESCRow)c, (string)e, (string)g, (string)i, showPreview, (CustomReportHandler)j, (string)m, soLan);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstFieldValue(object c, object e)
		{
			return ((Database)c).GetFirstFieldString((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExportReport(object c, object e, object g)
		{
			((Report)c).Export((ExportBase)e, (string)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object c)
		{
			// Process.Start with a single string can open a document or address through its
			// associated program. It returns null when no new process is started, for example when
			// an existing process handles the request.
			return Process.Start((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioButtonChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillReportData(object c, object e, object g, object i, object j, object m)
		{
			((ReportDesignerForm)c).ConfigureFieldBinding((Report)e, (string)g, (string)i, (string)j, (DataSet)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}

		/// <summary>
		/// This form takes every print option bundled in one PrintConfig object instead of separate
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PrintInvoiceWithConfig(object c)
		{
			return Config.PrintInvoice((PrintConfig)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PrintInvoiceWithTemplateSelect(object c, object e, object g, object i, bool showSelectTemplate, bool showPreview, object j, int soLan)
		{
			return Config.PrintInvoice((STABLEDESCRow)c, (string)e, (string)g, (string)i, showSelectTemplate, showPreview, (CustomReportHandler)j, soLan);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PrintInvoiceSimple(object c, object e, object g, bool showSelectTemplate, bool showPreview, object i, int soLan)
		{
			return Config.PrintInvoice((STABLEDESCRow)c, (string)e, (string)g, showSelectTemplate, showPreview, (CustomReportHandler)i, soLan);
		}

		/// <summary>
		/// No1FieldMapper is used as it stands. The wrapper only reads its ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldMapperId(object c)
		{
			return ((No1FieldMapper)c).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescInvoiceParam(object c)
		{
			return ((STABLEDESCRow)c).INVOICEPARAM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseCommand(object c, object e)
		{
			return ((Database)c).GetCommand((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadViewData(object c, object e, object g, object i, object j)
		{
			return ((ViewLoader)c).LoadView((FbCommand)e, (string)g, (string)i, (string)j);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessLoadDataRequest(object c, object e)
		{
			((AeController)c).ProcessLoadData((CustomLoadDataArgs)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCommandText(object c, object e)
		{
			((DbCommand)c).CommandText = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstDataRow(object c, object e)
		{
			return ((Database)c).GetFirstRow((FbCommand)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataRowTable(object c)
		{
			return ((DataRow)c).Table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataRowValue(object c, object e)
		{
			// The column must belong to the row's table, or the DataRow indexer throws
			// ArgumentException. A database null comes back as DBNull.Value, not as null.
			return ((DataRow)c)[(DataColumn)e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetDataColumnType(object c)
		{
			return ((DataColumn)c).DataType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataColumnName(object c)
		{
			return ((DataColumn)c).ColumnName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStableDescInvoiceDetailParam(object c)
		{
			return ((STABLEDESCRow)c).INVOICEDETAILPARAM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyLoadDataRequest(object c, object e)
		{
			((AeController)c).ApplyLoadData((CustomLoadDataArgs)e);
		}

		/// <summary>
		/// This takes an FbCommand, so a command built by GetDatabaseCommand, with its text set by
		/// SetCommandText, can be passed here or to GetFirstDataRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableFromCommand(object c, object e)
		{
			return ((Database)c).GetTable((FbCommand)e);
		}

		/// <summary>
		/// Like the STABLEDESC setters, this only changes the row object. UpdateSFormRow has to
		/// follow for Update to see the new template id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSFormLastTemplateId(object c, object e)
		{
			((SFORMRow)c).LASTTEMPLATEID = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateSFormRow(object c)
		{
			((BaseRow<SFORMInfo>)c).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescLastTemplateId(object c, object e)
		{
			((STABLEDESCRow)c).LASTTEMPLATEID = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadAeDataSet(object c, object e)
		{
			((AeController)c).LoadDataSet((DataSet)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAeControllerResult(object c)
		{
			return ((AeController)c).GetResult();
		}

		/// <summary>
		/// The argument is passed on uncast, so any type check is left to
		/// ReportPlayer.ResizeTableColumns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PlayReport(object c)
		{
			ReportPlayer.ResizeTableColumns(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunSystemTest(object c)
		{
			SystemTesting.Run(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormByName(object c)
		{
			return Config.GetForm((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSFormFormType(object c)
		{
			return ((SFORMRow)c).FORMTYPE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSFormStableDescId(object c)
		{
			return ((SFORMRow)c).STABLEDESCID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindTableById(object c)
		{
			return Config.GetTableByID((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindCodeRunner(object c)
		{
			return Config.GetCodeRunner((string)c);
		}

		/// <summary>
		/// The argument e is handed to Execute as it stands, and the wrapper only returns Execute's
		/// result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ExecuteDynamicCall(object c, object e)
		{
			return ((DynamicCalls.ControlDescriptor)c).Execute(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSFormImage32(object c)
		{
			return ((SFORMRow)c).IMAGE32;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToImage(object c)
		{
			return ConvertTo.Image(c);
		}

		/// <summary>
		/// Together with ToImage and SetFormIcon, this supports turning a stored SFORM image into a
		/// form icon: the image value is converted to an Image, made into an Icon, then assigned to
		/// the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertImageToPngIcon(object c)
		{
			return BaseDynamicAe.PngIconFromImage((Image)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object c, object e)
		{
			((Form)c).Icon = (Icon)e;
		}
	}
}
