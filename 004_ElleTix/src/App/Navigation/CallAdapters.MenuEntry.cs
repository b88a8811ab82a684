/*
 * Provides small static helpers that cast an untyped object to Form, Exception or ILogin and
 * forward one call, plus a nested IManagement implementation that steps through records of the
 * table named by a STABLEDESCRow. In MenuEntry, CanNavigate runs the lookup query and caches the
 * found ID, and Navigate only returns that cached value. So CanNavigate must run first with the
 * same mode and current ID.
 */
using System;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.Navigation
{
    internal partial class CallAdapters
    {
        internal static void SetDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        internal static object GetStackTrace(object exception)
        {
            return ((Exception)exception).StackTrace;
        }

        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        internal static void PerformLogin(object login)
        {
            ((ILogin)login).DoLogin();
        }

        private class MenuEntry : IManagement
        {
            private DbMapping.STABLEDESCRow tableRow;
            /// <summary>
            /// Stored as object and cast back to SMENURow at each use; the constructor only ever
            /// stores an SMENURow here.
            /// </summary>
            object mSMENURow;
            private string currentId;

            public MenuEntry(DbMapping.STABLEDESCRow t, DbMapping.SMENURow r)
            {
                tableRow = t;
                mSMENURow = r;
                currentId = "";
            }

            public bool DoDelete(string id)
            {
                return false;
            }

            public bool CanNavigate(NavigationMode mode, string currentid)
            {
                bool ret;
                // Only records with STATUS 30 qualify. With an empty currentid there is no time
                // filter, so DESC order yields the newest record. Single quotes in the ID are
                // doubled before being embedded in the SQL text.
                string strFind = "SELECT FIRST 1 ID FROM " + tableRow.NAME + " WHERE STATUS = 30 " +
                    ((currentid.Length > 0) ? " AND TIMECREATED " + ((mode == NavigationMode.BACK) ? " < " : " > ") + "(SELECT TIMECREATED FROM " + tableRow.NAME + " WHERE ID = '" + currentid.Replace("'", "''") + "')" : "");
                // When LOCTHEOLOAI is 30, navigation is limited to records whose LOAI matches this
                // menu's LOAI.
                var bLocTheo = ((DbMapping.SMENURow)mSMENURow).LOCTHEOLOAI == 30;
                if (bLocTheo)
                {
                    strFind += " AND LOAI = " + ((DbMapping.SMENURow)mSMENURow).LOAI.ToString();
                }
                // With FIRST 1, descending order returns the newest match. Going BACK, that is the
                // record just before currentid. Going forward, ascending order gives the record just after it.
                strFind += " ORDER BY TIMECREATED" + ((currentid.Length > 0 && mode != NavigationMode.BACK) ? " ASC" : " DESC");
                currentId = Config.DbAccess.GetFirstFieldString(strFind);
                // An empty result means no neighbouring record, so this returns false and the
                // cached ID is cleared.
                ret = currentId.Length > 0;
                return ret;
            }

            public string Navigate(NavigationMode mode, string currentid)
            {
                return currentId;
            }

            public string GetCurrentID()
            {
                return "";
            }

            public void RefreshRecord(string ID, bool bAddNew = false)
            {
            }

            public void InitNewRecord(object paf)
            {
                // Uses the same LOCTHEOLOAI test as CanNavigate, so a new record gets the LOAI
                // value that navigation filters on.
                if (((DbMapping.SMENURow)mSMENURow).LOCTHEOLOAI == 30)
                {
                    var af = paf as IAddEditForm;
                    af.SetValue("LOAI", ((DbMapping.SMENURow)mSMENURow).LOAI);
                }
            }

            public bool DeleteSupport()
            {
                return false;
            }
        }

        private delegate void CloseHandler(bool bOk);
    }
}
