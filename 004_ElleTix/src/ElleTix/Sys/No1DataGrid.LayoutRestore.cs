/*
 * Rebuilds the grid's DataGridView columns from a saved layout string read from the "Grid" section
 * of the layout folder's INI data. The string holds pipe-separated groups of four values, each
 * parsed into a Pair, and the Pairs are sorted by PairComparer. Each saved field that matches a
 * non-hidden column is created with its saved width, position and visibility. When isReadOnly2 is
 * set, header captions come from the table's definition in the config database. Columns missing
 * from the saved layout are then appended, visible and 80 wide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;
using ElleTix.Designer;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Collections;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize,IManagement
    {
        #region No1DataGrid Property

        #region No1DataGrid Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreLayout()
        {
            // Raised with null event args before any column is rebuilt.
            if (layoutChanged != null) layoutChanged(this, null);

            Hashtable grid_column = new Hashtable();
            foreach (No1GridColumn gte in this.columns)
            {
                // Hashtable.Add throws ArgumentException if two columns share a data field.
                grid_column.Add(GetColumnDataField(gte).ToString(), gte);
            }

            Hashtable xmlHashtable = new Hashtable();
            layoutDirty = true;
            // Dashes are stripped from the key before the INI lookup.
            string xml = (string)ReadIniString(layoutFolder, "Grid", layoutKey.Replace("-", ""));

            string[] strarr;
            int intcnt;
            int visibleCount = 0;
            List<Pair> ips = new List<Pair>();

            if (xml.Length > 0)
            {
                strarr = xml.Split('|');
                intcnt = 0;

                // Integer division drops an incomplete trailing group, so 10 tokens give two
                // records and the last two tokens are ignored.
                while (intcnt < strarr.Length / 4)
                {
                    // A malformed group is skipped. A duplicate field name is still kept in ips,
                    // because ips.Add runs before xmlHashtable.Add throws; the addedColumns check
                    // later stops it being created twice.
                    try
                    {
                        Pair ip = new Pair(strarr, intcnt * 4);
                        ips.Add(ip);
                        xmlHashtable.Add(ip.fieldName, null);
                    }
                    catch { }
                    intcnt++;
                }
            }

            Hashtable captionHashtable = null;

            // captionHashtable stays null otherwise, and every later read of it is guarded by
            // isReadOnly2 first.
            if (isReadOnly2)
            {
                captionHashtable = new Hashtable();

                DataTable xmlDataTable = new DataTable("Table");

                xmlDataTable.Columns.Add("CAPTION", typeof(string));
                xmlDataTable.Columns.Add("TYPE", typeof(string));
                xmlDataTable.Columns.Add("FIELD", typeof(string));
                xmlDataTable.Columns.Add("ACTIVE", typeof(int));
                xmlDataTable.Columns.Add("MUSTINPUT", typeof(int));
                xmlDataTable.Columns.Add("ORDER", typeof(int));

                // Single quotes are doubled so the table name stays inside the SQL literal.
                string SQL = "SELECT USERDEFINEDATA FROM STABLEDESC WHERE NAME = '" + this.Table.ToString().Replace("'", "''") + "'";

                object USERDEFINEDATA = GetDatabaseFirstField(GetConfigDb(), SQL);

                if (USERDEFINEDATA != null && USERDEFINEDATA != DBNull.Value)
                {
                    FillDataTable(USERDEFINEDATA, xmlDataTable);
                }

                foreach (DataRow drTempStore in xmlDataTable.Rows)
                {
                    captionHashtable.Add(drTempStore["FIELD"].ToString(), drTempStore["CAPTION"].ToString());
                }
            }

            ips.Sort(new PairComparer());

            Hashtable addedColumns = new Hashtable();
            System.Windows.Forms.DataGridViewColumn dgvc;

            foreach (Pair ip in ips)
            {
                // Skips saved fields with no matching grid column, and repeats of one already
                // added.
                if (!grid_column.ContainsKey(ip.fieldName) || addedColumns.ContainsKey(ip.fieldName)) continue;

                No1GridColumn gte = grid_column[ip.fieldName] as No1GridColumn;
                if (gte.ColumnType == GridColumnType.Hidden) continue;

                // visibleCount is the display position, and only visible columns advance it. After
                // visible, hidden and visible entries, the positions passed are 0, 1 and 1.
                dgvc = (System.Windows.Forms.DataGridViewColumn)CreateGridColumn(gte, ip.colWidth, visibleCount, ip.visible);
                if (dgvc == null) continue;

                if (isReadOnly2 && captionHashtable.ContainsKey(ip.fieldName))
                {
                    string caption = captionHashtable[ip.fieldName].ToString();
                    // A trailing colon is removed, so "Name:" becomes "Name".
                    if (caption.EndsWith(":")) caption = caption.Substring(0, caption.Length - 1);
                    dgvc.HeaderText = caption;
                    SetColumnCaption(gte, dgvc.HeaderText);
                }

                if (columnEditCreated != null) columnEditCreated(gte, dgvc);

                visibleCount += ip.visible ? 1 : 0;
                this.dataGridView.Columns.Add(dgvc);

                // A visible image column switches rows to auto-size to the displayed cells.
                if (ip.visible && dgvc is System.Windows.Forms.DataGridViewImageColumn)
                {
                    this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                }

                addedColumns.Add(ip.fieldName, null);
            }

            foreach (No1GridColumn gte in this.columns)
            {
                // xmlHashtable holds every parsed field, including those skipped above as hidden
                // or unmatched, so saved fields are never re-added here.
                if (xmlHashtable.ContainsKey(GetColumnDataField(gte).ToString())) continue;
                if (gte.ColumnType == GridColumnType.Hidden) continue;

                // The current column count is passed as the position, which places the column
                // after everything already added.
                dgvc = (System.Windows.Forms.DataGridViewColumn)CreateGridColumn(gte, 80, this.dataGridView.Columns.Count, true);

                if (dgvc != null && isReadOnly2 && captionHashtable.ContainsKey(GetColumnDataField(gte).ToString()))
                {
                    string caption = captionHashtable[GetColumnDataField(gte).ToString()].ToString();
                    if (caption.EndsWith(":")) caption = caption.Substring(0, caption.Length - 1);
                    dgvc.HeaderText = caption;
                    SetColumnCaption(gte, dgvc.HeaderText);
                }

                if (dgvc != null)
                {
                    if (columnEditCreated != null) columnEditCreated(gte, dgvc);
                    this.dataGridView.Columns.Add(dgvc);
                }
            }

            // Cleared only when the rebuild finishes without throwing.
            layoutDirty = false;
        }
        #endregion

        #endregion
    }
}
