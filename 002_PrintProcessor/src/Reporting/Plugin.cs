// The report plug-in that ReportingCommunicator calls, written from that caller. SendData takes
// Data = { "ShowReport" or "ShowDesigner", sql, table, field, id, caption, system variables, ShowDialogMode, printer }:
// the FastReport template is the field column of the table row id, and the sql's rows are its data source Table0.
using System;
using System.Collections.Generic;
using System.IO;
using DorviZo.PrinterService;
using ElleTix.PluginHelper;
using ElleTix.Utils;
using FastReport;
using FastReport.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Reporting
{
    class Plugin : IPlugin
    {
        public string PluginName { get { return "Reporting"; } }
        public string Description { get { return ""; } }
        public string ModuleName { get { return "Reporting"; } }
        public int Version { get { return 1; } }
        public string VersionStr { get { return "1.0"; } }
        public string PluginStatus { get { return ""; } }
        public string RegisteredTo { get { return ""; } }
        public string Guid { get { return ""; } }
        public int LoadOrder { get { return 0; } }
        public bool IsSystem { get { return true; } }
        public void Connect(IMain MainForm) { }
        public void Load() { }
        public void Init() { }
        public void Disconnect() { }
        public PluginState GetState() { return PluginState.None; }
        public void About() { }
        public void Options() { }
        public void Register() { }
        public List<ReminderObject> Reminder() { return new List<ReminderObject>(); }

        /// <summary>
        /// Data is read by position: 0 mode, 1 sql, 2 table, 3 field, 4 row id, 5 caption, 6 system
        /// variables, 7 ShowDialogMode, 8 printer name.
        /// </summary>
        public void SendData(CrossDataObject obj)
        {
            object[] data = (object[])obj.Data;
            string sql = (string)data[1], table = (string)data[2], field = (string)data[3], id = (string)data[4];
            // Only the exact text "ShowDesigner" opens the designer; any other value prints or
            // previews.
            bool design = (string)data[0] == "ShowDesigner";
            ElleTix.Db.Database db = ElleTix.Sys.Config.Db;

            // Only the ID is bound as a parameter. Table and field are double-quoted names in the
            // text, so their case must match the stored names exactly.
            FbCommand cmd = db.GetCommand("SELECT \"" + field + "\" FROM \"" + table + "\" WHERE ID = @ID");
            cmd.Parameters.Add(new FbParameter("@ID", id));
            byte[] template = ConvertTo.Array(db.GetFirstField(cmd));
            // A missing template is an error only when printing or previewing. The designer starts
            // from an empty report, and saving it fills the row.
            if (template == null && !design)
                throw new Exception("Chưa có mẫu in '" + data[5] + "' (" + table + "." + field + ", " + id + ")");

            Report report = new Report();
            if (template != null)
                report.Load(new MemoryStream(template));
            // An empty sql registers no data source, so Table0 then does not exist in the report.
            if (sql.Length > 0)
                report.RegisterData(db.GetTable(sql), "Table0");
            // Each entry becomes a system variable named by its key; data[6] must be a
            // Dictionary<string, object>.
            foreach (KeyValuePair<string, object> v in (Dictionary<string, object>)data[6])
            {
                SystemVariable variable = new SystemVariable();
                variable.Name = v.Key;
                variable.Value = v.Value;
                report.Dictionary.SystemVariables.Add(variable);
            }

            if (design)
            {
                // The designed template is written back to the row it came from.
                if (!report.Design())
                    return;
                // Reached only when Design returns true; otherwise the stored template is left as
                // it was.
                MemoryStream saved = new MemoryStream();
                report.Save(saved);
                // The row must already exist: if no row has this ID, the UPDATE writes nothing.
                FbCommand update = db.GetCommand("UPDATE \"" + table + "\" SET \"" + field + "\" = @VALUE WHERE ID = @ID");
                update.Parameters.Add(new FbParameter("@VALUE", saved.ToArray()));
                update.Parameters.Add(new FbParameter("@ID", id));
                db.ExecSql(update);
            }
            else if ((ShowDialogMode)data[7] == ShowDialogMode.None)
            {
                // Mode None prints straight to the printer in data[8] without a dialog. Any other
                // mode previews, and only Modal previews modally.
                report.PrintSettings.ShowDialog = false;
                report.PrintSettings.Printer = (string)data[8];
                report.Print();
            }
            else
                report.Show((ShowDialogMode)data[7] == ShowDialogMode.Modal);
        }
    }
}
