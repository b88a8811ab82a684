/*
 * Copies script source between per-record .cs files and the database tables that store it.
 * SyncScriptsToDatabase loads four kinds of records into one table tagged by OBJTYPE. It compares
 * each record's file with the write times saved in the .no1cfg XML file and flags changed rows
 * with CAPNHAT 30. After the user confirms in a CheckIn dialog, it dispatches each flagged row for
 * both the plain and the Ts file variant. SaveScriptRecord reads such a file back into the byte
 * column of the matching record type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ElleTix.Utils;
using System.IO;
using ElleTix.Sys.Framework;
using ElleTix.Db;
using ComponentFactory.Krypton.Docking;
using SourceGrid;
using FastReport;

namespace App.Editing
{
    internal partial class BuildToolPanel : UserControl, ElleTix.Sys.IManagement
    {
        /// <summary>
        /// Formats the public key token of the assembly name from c as lowercase hex, two digits
        /// per byte, so bytes 0x0A, 0xFF give "0aff"; a null or empty token gives "None".
        /// </summary>
        static string ToHexStringOrNone(object c)
        {
            string valuestr = "None";
            byte[] value = (byte[])GetPublicKeyTokenBytes(GetAssemblyName(c));
            if (value != null && value.Length > 0)
            {
                valuestr = string.Empty;
                for (int i = 0; i < value.Length; i++)
                {
                    valuestr += string.Format("{0:x2}", value[i]);
                }
            }
            return valuestr;
        }
        /// <summary>
        /// Writes text e to path c only when the file is missing or AreStringsDifferent reports a
        /// difference, so an unchanged file keeps its last write time.
        /// </summary>
        static void TryApplyChange(object c, object e)
        {
            bool changed = true;
            if (File.Exists((string)c))
                changed = AreStringsDifferent(ReadFileText(c), e);
            if (changed)
                WriteFileText(c, e);
        }
        void HandleControlEvent(object c, EventArgs e) { ApplyTextWithFlag(dataSource, documentSource, hasChanges); }
        /// <summary>
        /// Ends early with a warning when the design feature is disabled, and with an info message
        /// when no row is flagged or the dialog is not confirmed with OK.
        /// </summary>
        internal static void SyncScriptsToDatabase(object c, object e, bool u)
        {
            if (!IsDesignFeatureEnabled())
            {
                ShowWarningMessage("Chức năng này không được kích hoạt");
                return;
            }
            // Every branch yields the same twelve columns: OBJTYPE tags the source as 0 table
            // descriptions, 1 forms, 2 SharedCode config values or 3 reports, and CAPNHAT starts
            // at 0 for MarkChangedRow to set.
            string sql = "SELECT ID, 0 AS CAPNHAT, DESCRIPTION AS NOIDUNG, NAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 0 AS OBJTYPE, 0 AS DATATYPE, 0 AS LOAI, '' AS STABLEDESCID FROM STABLEDESC\r\nUNION ALL\r\nSELECT ID, 0, NAME, CLASSNAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 1, 0, LOAI, STABLEDESCID FROM SFORM WHERE CODE IS NOT NULL\r\nUNION ALL\r\nSELECT ID, 0, 'SharedCode', NAME, BLOBVALUE, NULL, NULL, NULL, 2, DATATYPE, 0, '' FROM SCONFIG WHERE NAME = 'SharedCode' AND BLOBVALUE IS NOT NULL\r\nUNION ALL\r\nSELECT ID, 0, NAME, CLASSNAME, CODE, NULL, NULL, NULL, 3, 0, 0, '' FROM SREPORT WHERE CODE IS NOT NULL";
            Dictionary<string, DateTime> fileTimes = new Dictionary<string, DateTime>();
            string ciFilePath = (string)CombinePaths(GetProviderValue(), ".no1cfg");
            if (File.Exists(ciFilePath))
            {
                DataTable ciTable0 = new DataTable();
                ciTable0.Columns.Add("FILENAME", typeof(string));
                ciTable0.Columns.Add("FILETIME", typeof(DateTime));
                ciTable0.TableName = "Config";
                // ReadXml fills only the predeclared FILENAME and FILETIME columns of a table
                // named Config; Add below throws if a FILENAME repeats.
                ciTable0.ReadXml(ciFilePath);
                foreach (DataRow row in ciTable0.Rows)
                {
                    DataRow frow = row;
                    fileTimes.Add(frow["FILENAME"].ToString(), Convert.ToDateTime(frow["FILETIME"]));
                }
            }
            DataTable table = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.DbAccess, sql);
            foreach (DataRow row in table.Rows)
            {
                DataRow frow = row;
                // TouchMode decides whether the plain or the Ts file of each record is checked.
                MarkChangedRow(fileTimes, frow, ElleTix.Sys.MiraRix.TouchMode);
            }
            DataRow[] rows = table.Select("CAPNHAT=30");
            if (rows.Length == 0)
            {
                ShowInfoMessage("Không có gì thay đổi để cập nhật");
                return;
            }
            ElleTix.Sys.Framework.CheckIn f1 = new CheckIn(table);
            if (f1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Selected again after the dialog, so the loop works on the table as it stands once
            // the dialog closes.
            rows = table.Select("CAPNHAT=30");
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow row = rows[i];
                string name = GetScriptFileName(row);
                if (name.Length != 0)
                {
                    // Each flagged row is dispatched for the Ts variant and then the plain
                    // variant.
                    DispatchCall(c, e, name, row, true);
                    DispatchCall(c, e, name, row, false);
                }
            }
            if (rows.Length > 0)
                ApplyFlag(u);
            ApplyVisibilityFlag(u);
        }
        /// <summary>
        /// Sets CAPNHAT to 30 or 0 and leaves it untouched when the record yields no file name.
        /// </summary>
        static void MarkChangedRow(Dictionary<string, DateTime> fileTimes, object row, bool u)
        {
            DataRow dataRow = (DataRow)row;
            string name = BuildScriptFileName(row);
            if (name.Length == 0) return;
            name += (u ? "Ts" : "") + ".cs";
            bool isUpdate = false;
            if (!fileTimes.ContainsKey(name))
            {
                // A file never recorded counts as changed only when CODE holds a non-empty byte
                // array.
                isUpdate = dataRow["CODE"] != DBNull.Value && dataRow["CODE"] is byte[] && ((byte[])dataRow["CODE"]).Length > 0;
            }
            else
            {
                string fp = BuildTool.BuildForm.ResolveProjectFolder() + "code\\" + name;
                if (File.Exists(fp))
                {
                    FileInfo info = new FileInfo(fp);
                    DateTime dt = fileTimes[name];
                    // A recorded file counts as changed when its write time differs from the saved
                    // one; if the file is gone, the row stays unflagged.
                    isUpdate = dt != info.LastWriteTime;
                }
            }
            dataRow["CAPNHAT"] = isUpdate ? 30 : 0;
        }
        /// <summary>
        /// Uses NAME, or for a nameless row the name of its parent description plus LOAI, so parent
        /// "Orders" with LOAI 2 gives "Orders2"; returns empty when there is no parent id.
        /// </summary>
        static string BuildScriptFileName(object r)
        {
            DataRow dataRow = (DataRow)r;
            string name = dataRow["NAME"].ToString();
            if (name.Length == 0)
            {
                string parentId1 = dataRow["STABLEDESCID"].ToString();
                if (parentId1.Length == 0)
                    return string.Empty;
                name = GetStableDescName(GetConfigTableById(parentId1)) + dataRow["LOAI"].ToString();
            }
            return name;
        }
        static void SaveScriptRecord(object c, object e, object fileName, object row, bool u)
        {
            // For fileName "Customer" with u true this reads providerValue + "code\CustomerTs.cs";
            // a missing file leaves the record untouched.
            string path = string.Concat(GetProviderValue(), "code\\", fileName, u ? "Ts" : "", ".cs");
            if (!File.Exists(path)) return;
            object text = ReadFileText(path);
            byte[] bs = (byte[])ToByteArray(text);
            DataRow dataRow = (DataRow)row;
            DbMapping.STABLEDESCRow x = default(DbMapping.STABLEDESCRow);
            DbMapping.SFORMRow y = default(DbMapping.SFORMRow);
            DbMapping.SREPORTRow r = default(DbMapping.SREPORTRow);
            // OBJTYPE picks the record type from the query's tag; 0 and 1 store into CODE or
            // TSCODE according to u.
            int t = System.Convert.ToInt32(dataRow["OBJTYPE"]);
            switch (t)
            {
                case 0:
                    x = new DbMapping.STABLEDESCRow(dataRow["ID"].ToString());
                    if (u == false)
                        SetStableDescCode(x, bs);
                    else
                        SetStableDescTsCode(x, bs);
                    SaveStableDescRow(x);
                    break;
                case 1:
                    y = new DbMapping.SFORMRow(dataRow["ID"].ToString());
                    if (u == false)
                        SetFormCode(y, bs);
                    else
                        SetFormTsCode(y, bs);
                    SaveFormRow(y);
                    break;
                // Reports have a single code column, so the bytes of whichever file variant was
                // read are stored there.
                case 3:
                    r = new DbMapping.SREPORTRow(dataRow["ID"].ToString());
                    SetReportCode(r, bs);
                    SaveReport(r);
                    break;
                // OBJTYPE 2, the SharedCode config value, and any other tag land here.
                default:
                    SetSharedCode(bs);
                    break;
            }
            // Refreshes editor c only when it shows this record's ID and the variant matches the
            // current TouchMode.
            if (c != null && TextEquals(dataRow["ID"].ToString(), e) && u == ElleTix.Sys.MiraRix.TouchMode)
            {
                SetSourceText(c, text);
            }
        }
        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
