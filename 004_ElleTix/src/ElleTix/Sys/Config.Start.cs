using System;
using System.Collections.Generic;
using DbMapping;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using TreeDataHost;

namespace ElleTix.Sys
{
    /// <summary>
    /// Members of Config that the start path calls: a report
    /// by its ID, the tree editor of a tree table, and the history of what users do (STRACKING).
    /// </summary>
    public static partial class Config
    {
        /// <summary>The SREPORT row with this ID; null when there is none.</summary>
        public static SREPORTRow GetReport(object id)
        {
            if (Convert.ToString(id).Length == 0) return null;
            SREPORTRow r = new SREPORTRow(Convert.ToString(id));
            return r.IsNull ? null : r;
        }
        public static object ResolveValue(object id) { return GetReport(id); }

        /// <summary>
        /// Opens the tree editor (MiraRix.OnCreateTreeDataMgDialog's view) over a tree table and
        /// returns it once closed (DataChanged tells whether it changed); null without a view.
        /// </summary>
        public static ITreeDataMg GetTreeMg(string table)
        {
            if (MiraRix.OnCreateTreeDataMgDialog == null) return null;
            TreeDataPanel panel = new TreeDataPanel(MiraRix.OnCreateTreeDataMgDialog());
            ITreeDataMg tree = panel.GetTreeData();
            tree.LoadData(null, table);
            if (panel.Form != null) panel.Form.ShowDialog();
            return tree;
        }

        /// <summary>
        /// Writes an entry of the history of what users do (when the LuuVetLichSuThaoTac setting is
        /// on): the action, its kind, the table, the record and its caption, with user and time.
        /// </summary>
        public static void Track(object action, TrackingMode mode, object tableId, int autoId, object recordId, object caption)
        {
            if (Db == null || SystemConfig.LuuVetLichSuThaoTac != 30) return;
            try
            {
                FbCommand cmd = Db.GetCommand("INSERT INTO STRACKING (ID, NAME, NOTE, STATUS, NGAY, LOAI, STABLEDESCID, RECORDID, USERCREATEDID, TIMECREATED) VALUES (@ID, @NAME, @NOTE, 30, CURRENT_TIMESTAMP, @LOAI, @STABLEDESCID, @RECORDID, @USER, CURRENT_TIMESTAMP)");
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = Guid.NewGuid().ToString();
                cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = Convert.ToString(action);
                cmd.Parameters.Add("@NOTE", FbDbType.VarChar).Value = Convert.ToString(caption);
                cmd.Parameters.Add("@LOAI", FbDbType.Integer).Value = (int)mode;
                cmd.Parameters.Add("@STABLEDESCID", FbDbType.VarChar).Value = Convert.ToString(tableId);
                cmd.Parameters.Add("@RECORDID", FbDbType.VarChar).Value = Convert.ToString(recordId);
                cmd.Parameters.Add("@USER", FbDbType.VarChar).Value = DbConfig.UserID;
                Db.ExecSql(cmd);
            }
            catch
            {
            }
        }
    }
}
