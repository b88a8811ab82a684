using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// The system-wide settings and record events of MiraRix that the framework's screens read:
    /// version and dealer texts, display and input options, and the events raised when records
    /// are saved or deleted.
    /// </summary>
    public partial class MiraRix
    {
        #region Application and dealer information
        public static int AppVersion;
        public static string AppVersionStr = "";
        public static int DbVersion;
        public static string DbVersionStr = "";
        public static string ReleaseDate = "";
        public static string MainFormTitle = "";
        public static int FrameWorkVersion;
        public static string CopyRight = "";
        public static string EmailInfo = "";
        public static string AgentName = "";
        public static string AgentEmail = "";
        public static string AgentPhone = "";
        public static string AgentLink = "";
        public static string AgentYM = "";
        /// <summary>Suffix after "-" in the program's file name (App-HN gives HN).</summary>
        public static string AppCode = "";
        public static string SEPARATOR = "\\";
        public static Image LogoImage;
        public static Image Icon64;
        #endregion

        #region Options
        /// <summary>Font scale of the screens (1 = as designed).</summary>
        public static decimal FontSizeFactor = 1m;
        /// <summary>Touch screens: the touch main window instead of the normal one.</summary>
        public static bool TouchMode;
        /// <summary>Touch controls show the on-screen keyboard.</summary>
        public static bool TouchWithKeyBoard;
        public static bool DoubleBufferedForNo1UserControl = true;
        public static bool UsingEnterForTab;
        public static bool VietInputEnable;
        public static bool ShowAddInMenu;
        public static bool ShowMyInfo;
        public static bool LockCode;
        public static bool DataAutoGenerating;
        public static bool IsCreatingReport;
        public static bool HienThiXuongDongNeuDoRongCotNho;
        public static bool LocDuLieuBoKhoangTrang;
        public static int LoginState;
        #endregion

        #region Record events
        public static event OnRecordSavingHandler OnRecordSaving;
        public static event OnrecordSavedHandler OnRecordSaved;
        public static event OnRecordDeletingHandler OnRecordDeleting;
        public static event OnRecordDeletedHandler OnRecordDeleted;
        public static event OnTableAddedHandler OnTableAdded;
        /// <summary>Raised when the database is older than DbVersion (the program then upgrades it).</summary>
        public static event EventHandler OnDatabaseUpdate;

        public static void RaiseOnRecordSaved(string id, bool isAdd, STABLEDESCRow row, int loai, AeController mapper)
        {
            if (OnRecordSaved != null) OnRecordSaved(id, isAdd, row, loai, mapper);
        }
        public static void RaiseOnRecordDeleting(string table, string id, bool permanent, CancelEventArgs e)
        {
            if (OnRecordDeleting != null) OnRecordDeleting(table, id, permanent, e);
        }
        public static void RaiseOnRecordDeleted(string table, string id)
        {
            if (OnRecordDeleted != null) OnRecordDeleted(table, id);
        }
        /// <summary>Lets the program add its own values to a report's system parameters before it runs.</summary>
        public static event OnCustomReportSystemParamHandler OnCustomReportSystemParam;

        public static void RaiseOnCustomReportSystemParam(System.Collections.Generic.Dictionary<string, object> parameters, FastReport.Report report)
        {
            if (OnCustomReportSystemParam != null) OnCustomReportSystemParam(parameters, report);
        }
        public static void RaiseOnTableAdded(string table)
        {
            if (OnTableAdded != null) OnTableAdded(table);
        }
        #endregion

        /// <summary>Decimal places configured for numeric columns by name; -1 for a column with none.</summary>
        public static readonly System.Collections.Generic.Dictionary<string, int> DecimalPlaces = new System.Collections.Generic.Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public static int GetDecimalPlaces(string column)
        {
            int n;
            return column != null && DecimalPlaces.TryGetValue(column, out n) ? n : -1;
        }

        /// <summary>Lets the program set up a grid itself; a handler returns true when it did.</summary>
        public static event InitGridViewHandler InitGridView;

        public static bool RaiseInitGridView(object grid)
        {
            return InitGridView != null && InitGridView((DataGridView)grid);
        }

        /// <summary>Lets the program change the query of any lookup list (sender, table, query parts).</summary>
        public static event No1LookupCustomLoadDataHandler No1LookupCustomLoadData;

        public static void RaiseNo1LookupCustomLoadData(object sender, object table, object args)
        {
            if (No1LookupCustomLoadData != null) No1LookupCustomLoadData(sender, (string)table, (CustomLoadDataArgs)args);
        }

        /// <summary>Tables whose lookup lists are read once and then kept.</summary>
        public static readonly System.Collections.Generic.HashSet<string> LoadOneTimeTables = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static bool IsLoadOneTime(string table)
        {
            return table != null && LoadOneTimeTables.Contains(table);
        }

        /// <summary>Turns on double buffering of a control (the property is protected, so through reflection).</summary>
        public static void SetDoubleBuffered(Control control)
        {
            PropertyInfo p = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            if (control != null && p != null) p.SetValue(control, true, null);
        }
    }
}
