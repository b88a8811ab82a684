/*
 * Builds a multi-line text summary of the parameter grid's rows, writing each one as "NOTE:
 * [NAME]". Rows named @FROMDATE or @TODATE (any letter case) are kept out of that list and put
 * together on a single leading line, from-date first. The finished text is trimmed before it is
 * returned.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using Ionic.Zip;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys.Ts;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using FirebirdSql.Data.FirebirdClient;
using FastColoredTextBoxNS;

namespace App.BandTables {
    partial class BandTableForm : No1Form, IAddEditForm, ITreeQuickAdd {
        string BuildDisplayText() {
            DataTable ds = GetGridDataSource(paramGrid) as DataTable;
            string fromName = "", fromNote = "", toName = "", toNote = "", tnoteAll = "";
            DataRow dr;
            string st,tt;
            foreach (DataRow tdr in ds.Rows) {
                dr = tdr;
                st = dr["NAME"].ToString();
                tt = dr["NOTE"].ToString();
                // The match ignores case. If several rows match, the last one wins, because each
                // match overwrites the saved name and note.
                if (st.ToUpper() == "@FROMDATE") {
                    fromName = st;
                    fromNote = tt;
                    continue;
                }
                if (st.ToUpper() == "@TODATE") {
                    toName = st;
                    toNote = tt;
                    continue;
                }
                // A newline goes only between entries, so the list has no trailing separator.
                if (tnoteAll.Length > 0) {
                    tnoteAll += Environment.NewLine;
                }
                tnoteAll += tt + ": [" + st + "]";
            }
            if (fromName.Length > 0) {
                if (toName.Length > 0) {
                    // For example, notes "Start" and "End" give "Start [@FromDate] End [@ToDate]"
                    // followed by a newline and the remaining entries.
                    tnoteAll = fromNote + " [" + fromName + "] " + toNote + " [" + toName + "]" + Environment.NewLine + tnoteAll;
                } else {
                    tnoteAll = fromNote + " [" + fromName + "]" + Environment.NewLine + tnoteAll;
                }
            } else if (toName.Length > 0) {
                tnoteAll = toNote + " [" + toName + "]" + Environment.NewLine + tnoteAll;
            }
            // Trimming removes the trailing newline left when only date parameters exist.
            return tnoteAll.Trim();
        }
    }
}
