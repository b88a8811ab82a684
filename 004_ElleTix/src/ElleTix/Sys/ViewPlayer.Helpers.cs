using Aspose.Cells;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using Ionic.Zip;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using SourceGrid;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Layout;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class ViewPlayer
    {
        // as in App.MasterDetail.SFormEditor
        internal static object GetColumns(object c)
        {
            return ((System.Data.DataTable)c).Columns;
        }
        // as in App.Activation.MainForm
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        // as in ElleTix.Sys.CongNoMg
        internal static object GetName(object formRow)
        {
            return ((SFORMRow)formRow).NAME;
        }
        // as in ElleTix.Sys.ReportPlayer
        internal static object GetTotals(object dictionary)
        {
            return ((FastReport.Data.Dictionary)dictionary).Totals;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetAutoSize(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).AutoSize = e;
        }
        // as in App.QuickAdd.QuickAddForm
        internal static void SetName(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }
    }
}
