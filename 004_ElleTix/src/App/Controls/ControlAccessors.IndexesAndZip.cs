using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;
using Ionic.Zip;
using SchemaUpdate;

namespace App.Controls
{
  partial class ControlAccessors : UserControl
  {
    void CreateMissingIndexes(object sender, EventArgs e)
    {
      string q = "SELECT DISTINCT TRIM(RDB$RELATION_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0;";
      if (IsSqlServerDatabase(connection))
        q = "SELECT NAME FROM sys.tables";
      DataTable t = (DataTable)GetTableByName(Config.DbAccess, q);
      Dictionary<string, int> d = new Dictionary<string, int>();
      foreach (DataRow r in t.Rows)
      {
        string table = r[0].ToString();
        int i;
        q = "SELECT COUNT(*) FROM \"" + table.Replace("\"", "\"\"") + "\"";
        i = GetFirstIntField(Config.DbAccess, q);
        d.Add(table, i);
      }
      List<String> names = new List<string>();
      q = "SELECT TRIM(RDB$INDEX_NAME) FROM RDB$INDICES WHERE RDB$INDEX_NAME NOT LIKE 'RDB$%'";
      if (IsSqlServerDatabase(connection))
        q = "SELECT name FROM sys.indexes";
      DataTable indexes = (DataTable)GetTableByName(Config.DbAccess, q);
      foreach (DataRow r in indexes.Rows)
        names.Add(r[0].ToString());
      StringBuilder sb = new StringBuilder();
      foreach (string table in d.Keys)
      {
        // Only tables with more than 100 rows get indexes.
        if (d[table] <= 100)
          continue;
        q = "SELECT TRIM(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS  WHERE RDB$SYSTEM_FLAG=0 AND RDB$RELATION_NAME = '" + table.Replace("'", "''") + "'";
        if (IsSqlServerDatabase(connection))
          q = "SELECT name FROM syscolumns WHERE object_name(id) = '" + table.Replace("'", "''") + "'";
        DataTable columns = (DataTable)GetTableByName(Config.DbAccess, q);
        foreach (DataRow r in columns.Rows)
        {
          string s = r[0].ToString();
          // The name must be longer than 2 characters so the prefix is non-empty; a column named
          // just ID is skipped.
          if (s.Length <= 2 || !s.EndsWith("ID"))
            continue;

          string firstn = s.Substring(0, s.Length - 2);
          // A column like CUSTOMERID on table ORDERS points at table CUSTOMER by its prefix. It is
          // indexed only if CUSTOMER exists and has more than 30 rows. SIMAGE is always excluded.
          if (firstn == "SIMAGE" || !d.ContainsKey(firstn) || d[firstn] <= 30)
            continue;
          // The name is table_column, e.g. ORDERS_CUSTOMERID. Checking it against existing index
          // names makes a rerun skip indexes already created.
          string name = table + "_" + s;
          if (names.Contains(name))
            continue;
          q = "CREATE INDEX " + name + " ON " + table + (!IsSqlServerDatabase(connection) ? " COMPUTED BY" : "")
            + "(" + s + ")";
          // A failure is recorded and the loop goes on, so one bad index doesn't stop the rest.
          try{
            ExecuteSql(Config.DbAccess, q);
          }catch(Exception ex){
            sb.AppendLine(q + Environment.NewLine + "==>" + ex.Message);
          }
        }
      }
      if (sb.Length > 0)
        ShowWarningMessage(sb.ToString());
    }

    void ApplyWriteLogFile(object sender, EventArgs e)
    {
      Database.WriteLogFile = IsButtonChecked(extraSlot18);
    }

    void ExportDatabaseToZip(object sender, EventArgs e)
    {
      SaveFileDialog dlg = new SaveFileDialog();
      dlg.Filter = "Update file (*.update)|*.update";
      if (dlg.ShowDialog() != DialogResult.OK)
        return;
      Tables[] tbs = new Tables[] {
        Tables.TSYSEMTABLES,
        Tables.SCOLUMN,
        Tables.TSYSPROVINCE,
        Tables.TSYSDISTRICT,
        Tables.TSYSRECORD,
        Tables.TVIEWINFO_REFERENCES,
        Tables.TSYSINDEX,
        Tables.TSYSVIEW,
        Tables.TMENU,
        Tables.STABLEDESC,
        Tables.TMENU_SUP_OPERATION,
      };
      DataSet ds = new DataSet();

      foreach (Tables tb in tbs)
      {
        string s = "SELECT * FROM " + tb.ToString();
        // Provinces whose name contains a hyphen are left out.
        if (tb == Tables.TSYSPROVINCE)
          s = s + " WHERE NAME NOT LIKE '%-%'";
        DataTable td = (DataTable)GetTableByName(Config.DbAccess, s);
        td.TableName = tb.ToString();
        ds.Tables.Add(td);
        if (tb != Tables.SCOLUMN)
          continue;
        // Only SCOLUMN gets DATATYPE, read from the live column. Rows whose table is missing stay
        // null and raise one warning each.
        td.Columns.Add("DATATYPE", typeof(int));
        foreach (DataRow r in td.Rows)
        {
          SCOLUMNRow column = new SCOLUMNRow(r);
          STABLEDESCRow table = (STABLEDESCRow)LookupTableById(GetColumnTableId(column));
          if (table == null)
          {
            ShowWarningMessage("Cấu trúc dữ liệu bị sai, một số cột tồn tại sau khi xóa bảng");
            continue;
          }
          r["DATATYPE"] = (int)GetColumnFbType(GetTableName(table), GetColumnName(column));
        }
      }
      ds.DataSetName = "Dataset";
      MemoryStream ms = new MemoryStream();
      // The schema is written so column types, including DATATYPE, come back on import.
      ds.WriteXml(ms, XmlWriteMode.WriteSchema);
      ms.Seek(0, SeekOrigin.Begin);
      // The existing file is removed so the archive starts empty rather than loading the old one
      // and adding a second "data" entry.
      if (File.Exists(dlg.FileName))
        File.Delete(dlg.FileName);
      ZipFile f = new ZipFile(dlg.FileName);
      // The password is set before AddEntry so the entry is encrypted, and it must match the one
      // used on import.
      f.Password = "version4";
      f.AddEntry("data", ms.ToArray());
      f.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
      f.Save();
    }

    void ImportDatabaseFromZip(object sender, EventArgs e)
    {
      if (!IsDesignFeatureEnabled())
      {
        ShowWarningMessage("Chức năng này không được kích hoạt");
        return;
      }
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Update file (*.update)|*.update";
      if (ofd.ShowDialog() != DialogResult.OK)
        return;
      DataSet ds = new DataSet();
      ds.DataSetName = "Dataset";
      ZipFile f = new ZipFile(ofd.FileName);
      f.Password = "version4";
      MemoryStream ms = new MemoryStream();
      foreach (ZipEntry e1 in f.Entries)
      {
        // Only the "data" entry is read; without one the stream stays empty.
        if (e1.FileName != "data")
          continue;
        e1.Extract(ms);
        ms.Seek(0, SeekOrigin.Begin);
        break;
      }
      XmlReaderSettings settings = new XmlReaderSettings();
      // DTDs and external resolution are off while reading the package.
      settings.DtdProcessing = DtdProcessing.Prohibit;
      settings.XmlResolver = null;
      using (XmlReader reader = XmlReader.Create(ms, settings))
        ds.ReadXml(reader);
      SchemaUpdateForm form = new SchemaUpdateForm(ds);
      if (form.ShowDialog() != DialogResult.OK)
        return;
      SetWaitState(tyqpko3exif);
    }
  }
}
