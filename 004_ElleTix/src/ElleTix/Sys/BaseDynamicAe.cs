/*
 * Static helpers for the add/edit form, each of which casts its untyped arguments to a concrete
 * type and forwards a single call, property read or property write. A cast that does not match the
 * argument throws InvalidCastException rather than returning a default value. They cover control
 * layout and sizing, table-description rows, image and icon conversion, field mappers and the form
 * controller, Firebird commands, reports and printers, and string slicing. Several are meant to be
 * chained: one helper's object result is the next helper's input, so the helpers used together
 * must agree on the runtime type.
 */
#pragma warning disable 108, 114

using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using FastReport;
using FastReport.Export;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace ElleTix.Sys
{
	public partial class BaseDynamicAe : IAddEditForm, IViewOnlySupport, IGenDataSupport
	{
		/// <summary>
		/// Opens a layout batch; size and dock changes made through the setters below are applied
		/// together once ResumeControlLayout or PerformControlLayout runs, so each suspend needs a
		/// matching resume.
		/// </summary>
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static object GetCodeRunnerByName(object c)
		{
			// The name must be a string; any other runtime type throws instead of being converted.
			return Config.GetCodeRunner((string)c);
		}

		internal static object GetDescription(object c)
		{
			return ((STABLEDESCRow)c).DESCRIPTION;
		}

		internal static object ToUpperText(object c)
		{
			return ((string)c).ToUpper();
		}

		internal static void SetControlText(object c, object e)
		{
			((Control)c).Text = (string)e;
		}

		internal static int GetInvoicePrintFlag(object c)
		{
			// Returns the raw integer flag from the description row; callers decide how its values
			// map to printing behaviour.
			return ((STABLEDESCRow)c).INVOICEPRINT;
		}

		internal static object GetImage32(object c)
		{
			return ((STABLEDESCRow)c).IMAGE32;
		}

		internal static object ConvertToImage(object c)
		{
			// The result is typed object so it can be passed straight to SetPictureBoxImage or
			// ToPngIcon, which cast it back to Image.
			return ConvertTo.Image(c);
		}

		internal static void SetPictureBoxImage(object c, object e)
		{
			((PictureBox)c).Image = (Image)e;
		}

		internal static object ToPngIcon(object c)
		{
			// Returns the converted icon as object; SetFormIcon expects it to be an Icon at
			// runtime.
			return PngIconFromImage((Image)c);
		}

		internal static void SetFormIcon(object c, object e)
		{
			((Form)c).Icon = (Icon)e;
		}

		internal static decimal GetDisplayScale()
		{
			return UiUtils.DisplayScale;
		}

		internal static object TransformValue(object c, object e)
		{
			// The resolver decides the transformed value; this wrapper adds no null handling of
			// its own.
			return ((Descriptors.IValueResolver)c).Resolve(e);
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetControlBackColor(object c, Color e)
		{
			((Control)c).BackColor = e;
		}

		internal static object GetControls(object c)
		{
			// Returns a Control.ControlCollection, the type that AddControlToCollection casts its
			// first argument to.
			return ((Control)c).Controls;
		}

		internal static void AddControlToCollection(object c, object e)
		{
			((Control.ControlCollection)c).Add((Control)e);
		}

		internal static int GetControlWidth(object c)
		{
			return ((Control)c).Width;
		}

		internal static void SetControlWidth(object c, int e)
		{
			((Control)c).Width = e;
		}

		internal static int GetControlHeight(object c)
		{
			return ((Control)c).Height;
		}

		internal static void SetControlHeight(object c, int e)
		{
			((Control)c).Height = e;
		}

		internal static void SetControlDock(object c, DockStyle e)
		{
			((Control)c).Dock = e;
		}

		internal static void ResumeControlLayout(object c)
		{
			((Control)c).ResumeLayout();
		}

		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		internal static object GetHashtableValue(object c, object e)
		{
			// A missing key yields null from the Hashtable indexer, not an exception.
			return ((Hashtable)c)[e];
		}

		internal static void ShowWarningMessage(object c)
		{
			Msg.ShowWarning((string)c);
		}

		internal static void InvokeLoadConfigSchema(object c)
		{
			((No1FieldMapper)c).LoadConfigSchema();
		}

		internal static void InvokeControllerActionA(object c)
		{
			((AeController)c).RunActionA();
		}

		internal static void EndFieldMapperInit(object c)
		{
			((No1FieldMapper)c).EndInit();
		}

		internal static void AddChangedHandler(object c, object e)
		{
			((No1FieldMapper)c).OnChanged += (EventHandler)e;
		}

		internal static object GetDataFieldName(object c)
		{
			return ((No1FieldMap)c).DataField;
		}

		internal static object GetEditControl(object c)
		{
			return ((No1FieldMap)c).EditControl;
		}

		internal static object GetOsVersion()
		{
			// The first link of a chain: GetOsPlatform and GetOsVersionInfo take this
			// OperatingSystem, and GetVersionMajor takes the Version that GetOsVersionInfo
			// returns.
			return Environment.OSVersion;
		}

		internal static PlatformID GetOsPlatform(object c)
		{
			return ((OperatingSystem)c).Platform;
		}

		internal static object GetOsVersionInfo(object c)
		{
			return ((OperatingSystem)c).Version;
		}

		internal static int GetVersionMajor(object c)
		{
			return ((Version)c).Major;
		}

		internal static bool IsSystemReady()
		{
			return CheckSystemReady();
		}

		internal static object GetPngFormat()
		{
			return ImageFormat.Png;
		}

		/// <summary>
		/// Saving leaves the stream positioned at its end, so SetStreamPosition(stream, 0) is
		/// needed before reading the stream back from the start.
		/// </summary>
		internal static void SaveImageToStream(object c, object e, object g)
		{
			((Image)c).Save((Stream)e, (ImageFormat)g);
		}

		internal static void SetStreamPosition(object c, long e)
		{
			((Stream)c).Position = e;
		}

		internal static object GetStreamBytes(object c)
		{
			// MemoryStream.ToArray copies the whole buffer no matter what the current Position is,
			// so no rewind is needed before this call.
			return ((MemoryStream)c).ToArray();
		}

		internal static void WriteBytesToStream(object c, object e, int g, int i)
		{
			((Stream)c).Write((byte[])e, g, i);
		}

		internal static IntPtr GetBitmapHandle(object c)
		{
			// GetHicon creates a native icon handle; the Icon that IconFromHandle wraps around it
			// does not take ownership of that handle.
			return ((Bitmap)c).GetHicon();
		}

		internal static object IconFromHandle(IntPtr c)
		{
			return Icon.FromHandle(c);
		}

		internal static bool CanAddRecord(object c)
		{
			return DbUtils.CanAdd((string)c);
		}

		internal static void ClearFieldMapperControl(object c)
		{
			((No1FieldMapper)c).EmptyControl();
		}

		internal static void InitNewRecordOf(object c, object e)
		{
			((IManagement)c).InitNewRecord(e);
		}

		internal static void SetIsChanged(object c, bool value)
		{
			((No1FieldMapper)c).IsChanged = value;
		}

		internal static bool IsSameValue(object c, bool e)
		{
			return CheckSameValue(c, e);
		}

		internal static bool GetIsChanged(object c)
		{
			return ((No1FieldMapper)c).IsChanged;
		}

		internal static Keys GetModifierKeys()
		{
			// Reads the Shift, Ctrl and Alt state at the moment of the call, not the state at the
			// time an earlier event fired.
			return Control.ModifierKeys;
		}

		internal static void SetTestLog(object c, bool isErrorMessage)
		{
			SystemTesting.SetLog((string)c, isErrorMessage);
		}

		internal static DialogResult ShowYesNoMessage(object c)
		{
			return Msg.ShowYesNo((string)c);
		}

		internal static object GetMapperId(object c)
		{
			return ((No1FieldMapper)c).ID;
		}

		internal static bool DeleteRecordById(object c, object e)
		{
			return ((IManagement)c).DoDelete((string)e);
		}

		internal static object GetCurrentRecordId(object c)
		{
			return ((IManagement)c).GetCurrentID();
		}

		internal static bool CanNavigateTo(object c, NavigationMode mode, object e)
		{
			return ((IManagement)c).CanNavigate(mode, (string)e);
		}

		internal static object ConcatThreeStrings(object c, object e, object g)
		{
			// string.Concat treats a null part as empty, so ("A", null, "C") gives "AC".
			return string.Concat((string)c, (string)e, (string)g);
		}

		internal static void ShowInfoMessage(object c)
		{
			Msg.ShowInfo((string)c);
		}

		internal static object NavigateTo(object c, NavigationMode mode, object e)
		{
			return ((IManagement)c).Navigate(mode, (string)e);
		}

		internal static object GetConfigDatabase()
		{
			return Config.Db;
		}

		internal static object GetDbCommand(object c, object e)
		{
			return ((Database)c).GetCommand((string)e);
		}

		internal static object GetCommandParameters(object c)
		{
			return ((FbCommand)c).Parameters;
		}

		internal static object AddFbParameter(object c, object e, FbDbType g)
		{
			// Add returns the newly created parameter, which SetParameterValue then receives to
			// assign the value before GetFirstRowOf runs the command.
			return ((FbParameterCollection)c).Add((string)e, g);
		}

		internal static void SetParameterValue(object c, object e)
		{
			((DbParameter)c).Value = e;
		}

		internal static void SetCommandText(object c, object e)
		{
			((DbCommand)c).CommandText = (string)e;
		}

		internal static object GetFirstRowOf(object c, object e)
		{
			// The command must be an FbCommand, typically one built with GetDbCommand and filled
			// by the parameter helpers.
			return ((Database)c).GetFirstRow((FbCommand)e);
		}

		internal static RoleMode GetUserRole(object c)
		{
			return DbUtils.GetRole((string)c);
		}

		internal static bool IsRoleAllowed(int c, RoleMode e)
		{
			// Takes an integer rather than a string, unlike GetUserRole, and checks it against the
			// requested RoleMode.
			return DbUtils.HasRole(c, e);
		}

		internal static void FillMapper(object c, object e)
		{
			((No1FieldMapper)c).Fill((string)e);
		}

		internal static void SetMapperId(object c, object e)
		{
			((No1FieldMapper)c).ID = (string)e;
		}

		internal static void RefreshGridLayout(object c)
		{
			((GridMapper)c).RefreshLayout();
		}

		internal static void ExecuteAeStep(object c)
		{
			((AeController)c).ExecuteStep();
		}

		internal static object GetFirstFieldText(object c, object e)
		{
			return ((Database)c).GetFirstFieldString((string)e);
		}

		internal static bool CanHandleSender(object c, SenderType e)
		{
			return ((AeController)c).CanHandleSender(e);
		}

		internal static void AddReportRequestHandler(object c, object e)
		{
			((PrintReport)c).OnReportRequest += (OnReportRequestHandler)e;
		}

		internal static DialogResult ShowDialogForm(object c)
		{
			return ((Form)c).ShowDialog();
		}

		internal static void AddTsReportRequestHandler(object c, object e)
		{
			((PrintReportTs)c).OnReportRequest += (OnReportRequestHandler)e;
		}

		internal static object ConcatStringArray(object c)
		{
			// Null array elements count as empty strings, so { "a", null, "b" } gives "ab".
			return string.Concat((string[])c);
		}

		internal static object GetDbTable(object c, object e)
		{
			return ((Database)c).GetTable((string)e);
		}

		internal static object GetTableRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		internal static int GetCollectionCount(object c)
		{
			// Accepts any InternalDataCollectionBase, which includes the DataRowCollection that
			// GetTableRows returns.
			return ((InternalDataCollectionBase)c).Count;
		}

		internal static bool PrepareReport(object c)
		{
			// Prepare must succeed before the prepared report is exported or printed; its bool
			// result reports whether preparation worked.
			return ((Report)c).Prepare();
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static object GetMapperTable(object c)
		{
			return ((No1FieldMapper)c).Table;
		}

		internal static object GetTableDescription(object c)
		{
			return Config.GetTableDesc((string)c);
		}

		internal static void ExportReport(object c, object e, object g)
		{
			((Report)c).Export((ExportBase)e, (string)g);
		}

		internal static object GetIniString(object c, object e, object g)
		{
			return IniFile.GetString((string)c, (string)e, (string)g);
		}

		internal static object GetInstalledPrinters()
		{
			return PrinterSettings.InstalledPrinters;
		}

		internal static object GetPrinterEnumerator(object c)
		{
			// Enumerates printer names as strings, which can be passed to SetPrinterName.
			return ((PrinterSettings.StringCollection)c).GetEnumerator();
		}

		internal static object GetReportPrintSettings(object c)
		{
			return ((Report)c).PrintSettings;
		}

		internal static void SetPrinterName(object c, object e)
		{
			((PrintSettings)c).Printer = (string)e;
		}

		internal static void SetShowPrintDialog(object c, bool e)
		{
			((PrintSettings)c).ShowDialog = e;
		}

		internal static bool StartsWithText(object c, object e)
		{
			// StartsWith(string) compares using the current culture; SubstringFrom can then cut
			// off a matched prefix by its length.
			return ((string)c).StartsWith((string)e);
		}

		internal static object SubstringFrom(object c, int e)
		{
			// Throws ArgumentOutOfRangeException when the start index is greater than the string
			// length; an index equal to the length gives an empty string.
			return ((string)c).Substring(e);
		}

		internal static void PrintReportDocument(object c)
		{
			((Report)c).Print();
		}

		internal static void ExecuteAeAction(object c)
		{
			((AeController)c).ExecuteAction();
		}

		internal static bool CanEditRecord(object c)
		{
			return DbUtils.CanEdit((string)c);
		}

		internal static int GetTableType(object c)
		{
			return ((STABLEDESCRow)c).TABLETYPE;
		}

		internal static object GetSystemObject(object c, object e)
		{
			return MiraRix.GetObject((string)c, (string)e);
		}

		internal static bool InvokeRecordValidation(object c, object e)
		{
			// If several handlers are attached to the delegate, every one of them runs and only
			// the last handler's return value is returned.
			return ((OnRecordValidateHandler)c).Invoke((string)e);
		}

		internal static bool IsSenderAllowed(object c, SenderType e)
		{
			return ((AeController)c).IsSenderAllowed(e);
		}

		internal static bool UpdateMapper(object c)
		{
			return ((No1FieldMapper)c).Update();
		}

		internal static void ProcessSender(object c, SenderType e)
		{
			((AeController)c).ProcessSender(e);
		}

		internal static void RaiseRecordSaved(object c, bool isAdd, object e, int loai, object g)
		{
			// Passes the arguments through unchanged apart from the casts; the description row
			// must be a STABLEDESCRow and the controller an AeController.
			MiraRix.RaiseOnRecordSaved((string)c, isAdd, (STABLEDESCRow)e, loai, (AeController)g);
		}

		internal static void RefreshRecordView(object c, object e, bool newRecord)
		{
			((IManagement)c).RefreshRecord((string)e, newRecord);
		}

		internal static void SetMapperFieldValue(object c, object e, object g)
		{
			((No1FieldMapper)c).SetFieldValue((string)e, g);
		}

		internal static void RaiseSetValueEvent(object c, object e, object g)
		{
			((No1FieldMapper)c).RaiseOnSetValueEvent((string)e, g);
		}

		internal static void RunAeInitialization(object c)
		{
			((AeController)c).RunInitialization();
		}

		internal static void RunAeFinalization(object c)
		{
			((AeController)c).RunFinalization();
		}

		internal static DateTime GetSystemDate()
		{
			// Comes from MiraRix, which is a different source from GetToday, the local machine
			// date at midnight.
			return MiraRix.GetSystemDate();
		}

		internal static void SetEditValue(object c, object e)
		{
			((INo1Control)c).EditValue = e;
		}

		internal static bool EndsWithText(object c, object e)
		{
			return ((string)c).EndsWith((string)e);
		}

		internal static object SubstringRange(object c, int e, int g)
		{
			// Takes a start index and a length, not an end index: ("ABCDEF", 1, 3) gives "BCD".
			return ((string)c).Substring(e, g);
		}

		internal static DateTime GetToday()
		{
			return DateTime.Today;
		}

		internal static object GenerateInvoice(DateTime date, object c, object e, object g, object i)
		{
			// Only the second argument is cast to string; the remaining three are forwarded as
			// untyped objects.
			return DbUtils.GenSoHoaDon(date, (string)c, e, g, i);
		}

		internal static decimal ConvertToDecimal(object c)
		{
			return ConvertTo.Decimal(c);
		}

		internal static object GetAllConfigs()
		{
			return BaseSystemConfig.AllConfigs;
		}

		internal static object SelectTableRows(object c, object e)
		{
			// Filters rows with a DataTable filter expression and returns a DataRow array, which
			// is empty rather than null when no row matches.
			return ((DataTable)c).Select((string)e);
		}
	}
}
