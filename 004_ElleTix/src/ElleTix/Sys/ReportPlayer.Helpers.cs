using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class ReportPlayer
    {
        // as in App.Activation.MainForm
        internal static void ExecuteSql(object L, object q) => ((Database)L).ExecSql((string)q);
        // as in App.Setup.DatabaseConnectionSetup
        internal static int GetCount(object c) => ((List<Database>)c).Count;
        // as in App.Backup.BackupPanel
        internal static DateTime GetCurrentTime()
        {
            // This is local time, so timestamps built from it shift with the time zone and with
            // daylight saving.
            return DateTime.Now;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetEnumeratorCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;
        // as in App.Backup.BackupPanel
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        // as in App.Controls.ColumnEditor
        internal static int GetGridRowCount(object rows)
        {
            // Includes the new-row placeholder while the grid lets users add rows.
            return ((DataGridViewRowCollection)rows).Count;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetPageBands(object target) => ((FastReport.ReportPage)target).Bands;
        // as in App.Login.FormHelpers
        internal static object GetReportId(object report) => ((DbMapping.SREPORTRow)report).ID;
        // as in App.Activation.MainForm
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        // as in App.BandTables.BandTableForm
        internal static bool MoveEnumeratorNext(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();
        internal static void SetStyleBackColor(object style, Color color) => ((Aspose.Cells.Style)style).BackgroundColor = color;
        // as in App.MasterDetail.SFormEditor
        internal static decimal ToDecimal(int c)
        {
            return c;
        }
    }
}
