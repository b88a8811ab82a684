/*
 * Gives the rest of the class a set of one-call helpers for forms, field mappers, controllers,
 * record management, Firebird queries, reports, images, streams and dates. Most helpers take their
 * arguments as object, cast them to the concrete type, and make a single member call or
 * assignment, so callers can pass values along without knowing their types. A wrong runtime type
 * throws InvalidCastException at the cast, before anything runs. A null argument survives a cast
 * to a reference type and then throws NullReferenceException when a member is used on it. The
 * helpers keep no state of their own; the only order they imply is the query sequence
 * GetDatabaseCommand, then the parameter and text setters, then GetDatabaseFirstRow. NoInlining on
 * each one keeps it a separate call frame instead of letting the JIT fold its body into the
 * caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using FastReport;
using FastReport.Data;
using FastReport.Export;
using FastReport.Export.Pdf;
using FastReport.Export.RichText;
using FastReport.Export.Text;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class BaseDynamicAe : IAddEditForm, IViewOnlySupport, IGenDataSupport
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object c, bool e) => ((Form) c).MaximizeBox = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormWindowState(object c, FormWindowState e) => ((Form) c).WindowState = e;

        /// <summary>
        /// The cast to IButtonControl lets a button be passed as object; null passes the cast
        /// unchanged, so it reaches the AcceptButton setter as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormAcceptButton(object c, object e) => ((Form) c).AcceptButton = (IButtonControl) e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadCodeRunner(object c)
        {
            // Only the argument is cast here, so a null name reaches Config.GetCodeRunner as null
            // and does not fail in this helper.
            return Config.GetCodeRunner((string) c);
        }

        /// <summary>
        /// Returns INVOICEPRINT as an int, so the number is not boxed on the way out even though
        /// the row comes in as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetInvoicePrint(object c) => ((STABLEDESCRow) c).INVOICEPRINT;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToImage(object c)
        {
            return ConvertTo.Image(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertImageToPngIcon(object c)
        {
            // The cast happens before PngIconFromImage is reached, so a value that is not an Image
            // fails here and the helper is never entered.
            return PngIconFromImage((Image) c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeProcessor(object c, object e) =>
            ((DynamicCalls.ControlDescriptor) c).Process(e);

        /// <summary>
        /// WinForms Add takes a control out of any collection it already belongs to, so this also
        /// moves a control from one parent to another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object e) => ((Control.ControlCollection) c).Add((Control) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadFieldMapperSchema(object c) => ((No1FieldMapper) c).LoadConfigSchema();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeControllerAction(object c) => ((AeController) c).RunAction();

        /// <summary>
        /// Each call adds one more subscription. Calling it twice with the same delegate makes that
        /// handler run twice per OnChanged, and a delegate of another type fails the EventHandler
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFieldMapperChanged(object c, object e) =>
            ((No1FieldMapper) c).OnChanged += (EventHandler) e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFieldMapDataField(object c) => ((No1FieldMap) c).DataField;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFieldMapEditControl(object c) => ((No1FieldMap) c).EditControl;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckSystemFlag()
        {
            return BaseDynamicAe.IsSystemFlagSet();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPngImageFormat()
        {
            // Returns the shared static Png format instance, typed as object so it can go straight
            // into image-saving calls that take a boxed format.
            return ImageFormat.Png;
        }

        /// <summary>
        /// ToArray copies the whole buffer whatever the current Position is, so a stream that has
        /// just been written still returns every byte without seeking back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemoryStreamBytes(object c) => ((MemoryStream) c).ToArray();

        /// <summary>
        /// Writes i bytes starting at index g of the array. For a 10-byte array, g = 2 and i = 8
        /// write bytes 2 through 9, and g + i above 10 makes Stream.Write throw ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteStreamBytes(object c, object e, int g, int i) => ((Stream) c).Write((byte[]) e, g, i);

        /// <summary>
        /// GetHicon creates a new unmanaged icon handle on each call, and the caller owns it until
        /// it is released with DestroyIcon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IntPtr GetBitmapHicon(object c) => ((Bitmap) c).GetHicon();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EmptyFieldMapperControl(object c) => ((ElleTix.Sys.No1FieldMapper) c).EmptyControl();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitNewManagedRecord(object c, object e) => ((IManagement) c).InitNewRecord(e);

        /// <summary>
        /// Sets IsChanged directly. This is how a caller marks the mapper clean after saving or
        /// dirty on purpose without editing a field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFieldMapperChanged(object c, bool value) => ((No1FieldMapper) c).IsChanged = value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ComputeStateFlag(object c, bool e)
        {
            return BaseDynamicAe.CalculateStateFlag(c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFieldMapperChanged(object c) => ((ElleTix.Sys.No1FieldMapper) c).IsChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSystemTestLog(object c, bool isErrorMessage)
        {
            SystemTesting.SetLog((string) c, isErrorMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoDialog(object c)
        {
            return Msg.ShowYesNo((string) c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFieldMapperId(object c) => ((ElleTix.Sys.No1FieldMapper) c).ID;

        /// <summary>
        /// The record id arrives as object and is cast to string. The bool that DoDelete returns is
        /// passed back unchanged for the caller to act on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteManagedRecord(object c, object e) => ((IManagement) c).DoDelete((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManagedCurrentId(object c) => ((IManagement) c).GetCurrentID();

        /// <summary>
        /// CanNavigateManaged and NavigateManagedRecord take the same mode and id, so a caller can
        /// check a move first and then perform it with identical arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanNavigateManaged(object c, NavigationMode mode, object e) =>
            ((IManagement) c).CanNavigate(mode, (string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NavigateManagedRecord(object c, NavigationMode mode, object e) =>
            ((IManagement) c).Navigate(mode, (string) e);

        /// <summary>
        /// Starts the query sequence by building a command from SQL text. GetDatabaseFirstRow later
        /// casts that command to FbCommand, so it has to be a Firebird command.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseCommand(object c, object e) => ((Database) c).GetCommand((string) e);

        /// <summary>
        /// Returns the command's parameter collection as object. The caller picks parameters from
        /// it and passes each one to SetDbParameterValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFbCommandParameters(object c) => ((FbCommand) c).Parameters;

        /// <summary>
        /// Works through the DbParameter base class, so it accepts Firebird parameters as well as
        /// any other provider's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDbParameterValue(object c, object e) => ((System.Data.Common.DbParameter) c).Value = e;

        /// <summary>
        /// Replaces the SQL of an existing command, so one command object can be reused for a new
        /// statement before it runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDbCommandText(object c, object e) =>
            ((System.Data.Common.DbCommand) c).CommandText = (string) e;

        /// <summary>
        /// The cast to FbCommand is the point where a command that did not come from
        /// GetDatabaseCommand, or from another Firebird source, fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseFirstRow(object c, object e) =>
            ((Database) c).GetFirstRow((FbCommand) e);

        /// <summary>
        /// Passes the int and the RoleMode straight through and does no casting, so this is one of
        /// the few helpers whose arguments are already typed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckRolePermission(int c, RoleMode e)
        {
            return DbUtils.CheckPermission(c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillFieldMapper(object c, object e) => ((No1FieldMapper) c).Fill((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFieldMapperId(object c, object e) => ((ElleTix.Sys.No1FieldMapper) c).ID = (string) e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReloadGridMapper(object c) => ((GridMapper) c).Reload();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshAeController(object c) => ((AeController) c).Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseFirstFieldString(object c, object e) =>
            ((Database) c).GetFirstFieldString((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanAeControllerSend(object c, SenderType e) => ((AeController) c).CanSend(e);

        /// <summary>
        /// PrintReport and PrintReportTs take the same OnReportRequestHandler type, so one handler
        /// can be attached to either kind of printer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPrintReportRequestHandler(object c, object e) =>
            ((PrintReport) c).OnReportRequest += (OnReportRequestHandler) e;

        /// <summary>
        /// ShowDialog opens the form modally and blocks the calling thread until it closes, then
        /// returns how it was closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c) => ((Form) c).ShowDialog();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPrintReportTsRequestHandler(object c, object e) =>
            ((PrintReportTs) c).OnReportRequest += (OnReportRequestHandler) e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseTable(object c, object e) => ((Database) c).GetTable((string) e);

        /// <summary>
        /// Returns the table's DataRowCollection typed as object, so the caller has to cast it back
        /// before counting or indexing rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataTableRows(object c) => ((DataTable) c).Rows;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplicationStartupPath()
        {
            // Application.StartupPath is the folder of the running executable, not the current
            // working directory.
            return Application.StartupPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFieldMapperTable(object c) => ((ElleTix.Sys.No1FieldMapper) c).Table;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigTableDesc(object c)
        {
            return Config.GetTableDesc((string) c);
        }

        /// <summary>
        /// The enumerator is returned as object, so the caller casts it back and steps through it
        /// with MoveNext and Current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrinterStringEnumerator(object c) => ((PrinterSettings.StringCollection) c).GetEnumerator();

        /// <summary>
        /// Sets the printer name that Report.Print will use through these print settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintSettingsPrinter(object c, object e) =>
            ((PrintSettings) c).Printer = (string) e;

        /// <summary>
        /// Combined with SetPrintSettingsPrinter, this decides whether PrintReport prompts the user
        /// or prints straight to the chosen printer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintSettingsShowDialog(object c, bool e) => ((PrintSettings) c).ShowDialog = e;

        /// <summary>
        /// Uses the overload that compares by current culture. An empty e always matches, for
        /// example "abc" with "" gives true, and a null e throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object c, object e) => ((string) c).StartsWith((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintReport(object c) => ((Report) c).Print();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunAeControllerStep(object c) => ((AeController) c).RunStep();

        /// <summary>
        /// A null delegate passes the cast and then fails on Invoke. If several handlers are
        /// attached, only the last handler's result comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool InvokeRecordValidate(object c, object e) => ((OnRecordValidateHandler) c).Invoke((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckAeControllerSender(object c, SenderType e) => ((AeController) c).CheckSender(e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UpdateFieldMapper(object c) => ((ElleTix.Sys.No1FieldMapper) c).Update();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessAeControllerSender(object c, SenderType e) => ((AeController) c).ProcessSender(e);

        /// <summary>
        /// The newRecord flag is passed on unchanged, so the same call refreshes both a freshly
        /// inserted record and an existing one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshManagedRecord(object c, object e, bool newRecord) => ((IManagement) c).RefreshRecord((string) e, newRecord);

        /// <summary>
        /// SetFieldMapperValue and RaiseFieldMapperSetValue take the same field name and value. The
        /// first calls SetValue and the second calls RaiseOnSetValueEvent on the mapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFieldMapperValue(object c, object e, object g) => ((No1FieldMapper) c).SetValue((string) e, g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseFieldMapperSetValue(object c, object e, object g) => ((No1FieldMapper) c).RaiseOnSetValueEvent((string) e, g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetAeController(object c) => ((AeController) c).Reset();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearAeControllerState(object c) => ((AeController) c).ClearState();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentSystemDate()
        {
            // Takes the date from MiraRix.GetSystemDate. GetTodayDate below reads the local
            // machine clock, so the two sources are separate.
            return MiraRix.GetSystemDate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEditValue(object c, object e) => ((INo1Control) c).EditValue = e;

        /// <summary>
        /// Compares by current culture, like StringStartsWith. For example "file.pdf" with ".pdf"
        /// gives true, an empty suffix always matches, and a null suffix throws
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object c, object e) => ((string) c).EndsWith((string) e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetTodayDate()
        {
            // DateTime.Today is the local machine date with the time set to midnight and its Kind
            // set to Local.
            return DateTime.Today;
        }
    }
}
