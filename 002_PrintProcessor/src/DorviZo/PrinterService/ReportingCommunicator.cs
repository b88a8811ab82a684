/*
 * Forwards report requests to the reporting plugin. ShowDesigner, ShowReport and PrintReport all
 * go through CallToReporting, which packs the arguments into one positional object array and sends
 * it with a single SendData call. Design and view requests pass an empty printer name. PrintReport
 * sets the dialog mode to None and passes the caller's printer.
 */
using System.Collections.Generic;
using ElleTix.PluginHelper;

namespace DorviZo.PrinterService
{
    class ReportingCommunicator
    {
        public static void ShowDesigner(string sql, string TableName, string Field, string id, string caption, Dictionary<string, object> SystemVars, ShowDialogMode showDialog)
        {
            CallToReporting(sql, TableName, Field, id, caption, SystemVars, true, showDialog, "");
        }

        private static void CallToReporting(string sql, string TableName, string Field, string id, string caption, Dictionary<string, object> SystemVars, bool showDesigner, ShowDialogMode showDialog, string Printer)
        {
            Reporting.Plugin plugin = new Reporting.Plugin();
            CrossDataObject data = new CrossDataObject((IPlugin)null);
            // The first element is the command word and the rest follow in a fixed order with no
            // names, so reordering or inserting an element changes what every later position
            // holds.
            data.Data = new object[]
            {
                showDesigner ? "ShowDesigner" : "ShowReport",
                sql,
                TableName,
                Field,
                id,
                caption,
                SystemVars,
                showDialog,
                Printer
            };
            plugin.SendData(data);
        }

        public static void ShowReport(string sql, string TableName, string Field, string id, string Caption, Dictionary<string, object> SystemVars, ShowDialogMode showDialog)
        {
            CallToReporting(sql, TableName, Field, id, Caption, SystemVars, false, showDialog, "");
        }

        public static void PrintReport(string sql, string TableName, string Field, string id, string Caption, Dictionary<string, object> SystemVars, string Printer)
        {
            CallToReporting(sql, TableName, Field, id, Caption, SystemVars, false, ShowDialogMode.None, Printer);
        }
    }
}
