/*
 * Rebuilds the grid's columns from a saved layout and from the column list. A pipe-separated
 * layout string is read from the ini store and split into entries that are sorted. Each known,
 * non-hidden field in that list gets a configured column in the sorted order. Columns with no
 * saved entry are then added at width 80 and visible. On a read-only grid, header captions come
 * from the table's user-defined field descriptions in the database, with any trailing colon
 * removed.
 */
#pragma warning disable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Drawing2D;
using ElleTix.Db;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using SourceGrid;
using DbMapping;
using ElleTix.Designer;
using System.Management;
using ElleTix.Sys;
using System.Windows.Forms.DataVisualization.Charting;
using ElleTix.Sys.Ts;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel.Design;
using FastReport;
using FastReport.Design;
using FastReport.Data;
using ElleTix.PluginHelper;
using System.Security.Cryptography;

namespace ElleTix.Sys
{
  /// <summary>
  /// 表格主件
  /// </summary>
  public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
  {
    #region RestoreLayout

    public void RestoreLayout()
    {
      if (this.layoutChanged != null) this.layoutChanged(this, null);

      // Columns are keyed by data field; Hashtable.Add throws if two columns share a field.
      Hashtable columnsCache = new Hashtable();
      foreach (No1GridColumn gc in this.columns)
      {
        columnsCache.Add(GetColumnDataField(gc).ToString(), gc);
      }
      Hashtable fieldsCache = new Hashtable();
      this.isRestoring = true;

      // The layout key is layoutId with its hyphens removed.
      string s = (string)ReadIniString(layoutPrefix, "Grid", layoutId.Replace("-", ""));
      int fillWeight = 0;
      List<Pair> pairs = new List<Pair>();
      if (s.Length > 0)
      {
        string[] ss = s.Split('|');
        // Each entry uses four consecutive tokens, and integer division drops a trailing partial
        // group: 10 tokens give 2 entries, and the last 2 tokens are ignored.
        for (int i = 0; i < ss.Length / 4; i++)
        {
          // A bad entry is skipped. A repeated field makes fieldsCache.Add throw only after the
          // pair is already in pairs, so duplicates can reach the loop below.
          try
          {
            Pair p = new Pair(ss, i * 4);
            pairs.Add(p);
            fieldsCache.Add(p.fieldName, null);
          }
          catch
          {
          }
        }
      }

      Hashtable captions = null;
      if (this.isReadOnly)
      {
        captions = new Hashtable();
        DataTable dt = new DataTable("Table");
        dt.Columns.Add("CAPTION", typeof(string));
        dt.Columns.Add("TYPE", typeof(string));
        dt.Columns.Add("FIELD", typeof(string));
        dt.Columns.Add("ACTIVE", typeof(int));
        dt.Columns.Add("MUSTINPUT", typeof(int));
        dt.Columns.Add("ORDER", typeof(int));
        // Single quotes in the table name are doubled to keep the SQL literal intact.
        string sql = "SELECT USERDEFINEDATA FROM STABLEDESC WHERE NAME = '" + this.Table.ToString().Replace("'", "''") + "'";
        object um = GetFirstFieldValue(GetDatabaseConfig(), sql);
        if (um != null && um != DBNull.Value)
        {
          ConvertToDataTable(um, dt);
        }
        foreach (DataRow dr in dt.Rows)
        {
          captions.Add(dr["FIELD"].ToString(), dr["CAPTION"].ToString());
        }
      }
      pairs.Sort(new PairComparer());

      Hashtable addedFields = new Hashtable();
      for (int i = 0; i < pairs.Count; i++)
      {
        Pair p = pairs[i];
        // Skips saved fields that no longer match a column, and any later duplicates of a field
        // that was already added.
        if (!columnsCache.ContainsKey(p.fieldName) || addedFields.ContainsKey(p.fieldName)) continue;

        No1GridColumn gc = columnsCache[p.fieldName] as No1GridColumn;
        if (GetColumnType(gc) == GridColumnType.Hidden) continue;

        // The third argument counts the visible columns added so far: after two visible columns
        // and one hidden one, it is 2.
        DataGridViewColumn dc = (DataGridViewColumn)CreateConfiguredColumn(gc, p.colWidth, fillWeight, p.visible);
        if (this.isReadOnly && captions.ContainsKey(p.fieldName))
        {
          string text = captions[p.fieldName].ToString();
          if (text.EndsWith(":")) text = text.Substring(0, text.Length - 1);
          dc.HeaderText = text;
          SetColumnCaption(gc, dc.HeaderText);
        }
        if (this.columnEditCreatedHandler != null) InvokeColumnEditCreated(this.columnEditCreatedHandler, gc, dc);

        fillWeight += p.visible ? 1 : 0;
        dataGridView.Columns.Add(dc);
        // A visible image column switches row sizing to displayed cells so the rows fit their
        // images.
        if (p.visible && dc is DataGridViewImageColumn)
        {
          dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        }
        addedFields.Add(p.fieldName, null);
      }

      // This second pass appends only the columns whose field had no parsed saved entry.
      foreach (No1GridColumn gc in this.columns)
      {
        if (fieldsCache.ContainsKey(GetColumnDataField(gc).ToString())) continue;
        if (GetColumnType(gc) == GridColumnType.Hidden) continue;

        // New columns get width 80, are visible, and use the current column count as the third
        // argument.
        DataGridViewColumn dc = (DataGridViewColumn)CreateConfiguredColumn(gc, 80, dataGridView.Columns.Count, true);
        if (dc != null && this.isReadOnly && captions.ContainsKey(GetColumnDataField(gc).ToString()))
        {
          string text = captions[GetColumnDataField(gc).ToString()].ToString();
          if (text.EndsWith(":")) text = text.Substring(0, text.Length - 1);
          dc.HeaderText = text;
          SetColumnCaption(gc, dc.HeaderText);
        }
        // Unlike the first pass, a null result is skipped here instead of being added.
        if (dc == null) continue;

        if (this.columnEditCreatedHandler != null) InvokeColumnEditCreated(this.columnEditCreatedHandler, gc, dc);
        dataGridView.Columns.Add(dc);
      }
      this.isRestoring = false;
    }

    #endregion
  }
}
