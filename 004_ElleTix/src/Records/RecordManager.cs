/*
 * Finds neighbouring records of one table by creation time for a record form, and presets a type
 * field on new records. CanNavigate runs one query and caches the found ID, and Navigate only
 * returns that cache, so it must follow CanNavigate. Deletion is reported as unsupported.
 */
using System;
using ElleTix.Sys;
using DbMapping;
using System.Runtime.CompilerServices;

namespace Records
{
    class RecordManager : IManagement
    {
        private object tableDesc;
        private object menu;
        /// <summary>
        /// Starts empty, so Navigate before any CanNavigate returns "".
        /// </summary>
        private object currentId = "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordManager(STABLEDESCRow obj, SMENURow parent)
        {
            tableDesc = obj;
            menu = parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoDelete(string id)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanNavigate(NavigationMode nMode, string id)
        {
            // With an empty id there is no time filter; otherwise only rows created before (BACK)
            // or after record id qualify, with quotes in id doubled.
            string sql = "SELECT FIRST 1 ID FROM " + ((STABLEDESCRow)tableDesc).NAME + " WHERE STATUS = 30 " +
                (id.Length > 0 ? " AND TIMECREATED " + (nMode == NavigationMode.BACK ? " < " : " > ") + "(SELECT TIMECREATED FROM " + ((STABLEDESCRow)tableDesc).NAME + " WHERE ID = '" + id.Replace("'", "''") + "')" : "");

            if (((SMENURow)menu).LOCTHEOLOAI == 30)
                sql = sql + " AND LOAI = " + ((SMENURow)menu).LOAI.ToString();
            // DESC for BACK gives the latest earlier row, and ASC gives the next later one; an
            // empty id also uses DESC, so it picks the newest row.
            sql = sql + " ORDER BY TIMECREATED " + (id.Length > 0 && nMode != NavigationMode.BACK ? "ASC" : "DESC");
            currentId = ElleTix.Sys.Config.DbAccess.GetFirstFieldString(sql);
            return ((string)currentId).Length > 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Navigate(NavigationMode nMode, string id)
        {
            return (string)currentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteSupport()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrentID()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshRecord(string id, bool isRefreshList)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitNewRecord(object data)
        {
            // Matches the LOAI filter in CanNavigate, and applies only when LOCTHEOLOAI is 30.
            bool notFilteredByType = ((SMENURow)menu).LOCTHEOLOAI != 30;
            if (notFilteredByType)
                return ;
            ((IAddEditForm)data).SetValue("LOAI", ((SMENURow)menu).LOAI);
        }
    }
}
