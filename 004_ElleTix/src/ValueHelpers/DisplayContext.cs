using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ValueHelpers
{
    /// <summary>
    /// "Sinh dữ liệu": test data for a table described in STABLEDESC/SCOLUMN. A number of rows is
    /// added, each column getting a generated value of its kind (text, number, date, check box, or an
    /// existing row of the table it refers to); NAME and columns that must not repeat get values not
    /// yet in the table. The value helpers are also used by the screens' self-tests.
    /// </summary>
    internal class DisplayContext : No1Form
    {
        private static readonly Random random = new Random();
        private readonly ComboBox cboTable = new ComboBox();
        private readonly NumericUpDown numCount = new NumericUpDown();

        public DisplayContext()
        {
            Text = "Sinh dữ liệu";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(360, 110);
            cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTable.DisplayMember = "DESCRIPTION";
            cboTable.ValueMember = "NAME";
            cboTable.DataSource = Config.Db.GetTable("SELECT NAME, DESCRIPTION FROM STABLEDESC WHERE ISSYSTEM IS NULL OR ISSYSTEM <> 30 ORDER BY DESCRIPTION");
            cboTable.Location = new Point(90, 10);
            cboTable.Size = new Size(250, 21);
            numCount.Minimum = 1;
            numCount.Maximum = 10000;
            numCount.Value = 10;
            numCount.Location = new Point(90, 40);
            Label tableLabel = new Label();
            tableLabel.Text = "Bảng";
            tableLabel.Location = new Point(10, 13);
            Label countLabel = new Label();
            countLabel.Text = "Số dòng";
            countLabel.Location = new Point(10, 43);
            Button ok = new Button();
            ok.Text = "Sinh dữ liệu";
            ok.Location = new Point(150, 75);
            ok.Size = new Size(100, 26);
            ok.Click += delegate
            {
                if (cboTable.SelectedValue == null) return;
                int added = Generate((string)cboTable.SelectedValue, (int)numCount.Value);
                Msg.ShowInfo("Đã thêm " + added + " dòng");
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button();
            cancel.Text = "Thoát";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(260, 75);
            cancel.Size = new Size(80, 26);
            Controls.AddRange(new Control[] { tableLabel, cboTable, countLabel, numCount, ok, cancel });
            CancelButton = cancel;
        }

        /// <summary>Adds count rows of generated values to the table; returns the number added.</summary>
        public static int Generate(string table, int count)
        {
            STABLEDESCRow desc = Config.GetTableDesc(table);
            Dictionary<string, SCOLUMNRow> columns = Config.GetColumns(table) ?? new Dictionary<string, SCOLUMNRow>();
            int added = 0;
            for (int i = 0; i < count; i++)
            {
                List<string> names = new List<string>();
                FbCommand command = Config.Db.GetCommand();
                AddValue(command, names, "ID", Guid.NewGuid().ToString());
                AddValue(command, names, "STATUS", 30);
                AddValue(command, names, "USERCREATEDID", DbConfig.UserID ?? "");
                AddValue(command, names, "TIMECREATED", DateTime.Now);
                if (desc != null && desc.TABLETYPE == (int)TABLE_TYPE.TREE)
                {
                    AddValue(command, names, "PARENTID", "");
                    AddValue(command, names, "PARENTDIR", "");
                    AddValue(command, names, "ITEMTYPE", 0);
                }
                foreach (SCOLUMNRow column in columns.Values)
                {
                    if (names.Contains(column.NAME.ToUpper())) continue;
                    object value = GenerateRandomValue(table, column.NAME, column.NAME.ToUpper() == "NAME" || column.ALLOWDUPLICATE == "NO");
                    if (value != null) AddValue(command, names, column.NAME.ToUpper(), value);
                }
                command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names.ToArray()) + ") VALUES (@" + string.Join(", @", names.ToArray()) + ")";
                Config.Db.ExecSql(command);
                added++;
            }
            Config.SetLastUpdate(table);
            return added;
        }

        private static void AddValue(FbCommand command, List<string> names, string name, object value)
        {
            names.Add(name);
            command.Parameters.Add("@" + name, value);
        }

        /// <summary>
        /// A generated value for the column of the table: an existing ID of the table a lookup refers
        /// to, a date, a check box value, a number or a text made from the column's caption; with
        /// unique, one the table does not hold yet. Null for a lookup whose table is empty.
        /// </summary>
        public static object GenerateRandomValue(object table, object column, bool unique)
        {
            string tableName = ConvertTo.String(table);
            SCOLUMNRow col = null;
            Dictionary<string, SCOLUMNRow> columns = Config.GetColumns(tableName);
            if (columns != null) columns.TryGetValue(ConvertTo.String(column), out col);
            FbDbType type = FbDbType.VarChar;
            try { type = Config.GetColumnType(tableName, ConvertTo.String(column)); } catch { }
            if (col != null && col.REFTABLEID.Length > 0)
            {
                STABLEDESCRow refTable = Config.GetTableByID(col.REFTABLEID);
                if (refTable == null) return null;
                DataTable ids = Config.Db.GetTable("SELECT ID FROM " + refTable.NAME + " WHERE STATUS = 30");
                return ids.Rows.Count == 0 ? null : ids.Rows[random.Next(ids.Rows.Count)]["ID"];
            }
            switch (type)
            {
                case FbDbType.Date:
                case FbDbType.TimeStamp:
                    return DateTime.Today.AddDays(-random.Next(365));
                case FbDbType.SmallInt:
                case FbDbType.Integer:
                case FbDbType.BigInt:
                    return col != null && col.CONTROLTYPE == "CheckBox" ? (random.Next(2) == 0 ? 0 : 30) : random.Next(1, 1000);
                case FbDbType.Decimal:
                case FbDbType.Numeric:
                case FbDbType.Double:
                case FbDbType.Float:
                    return GenerateRandomNumber(table, column, false, false, 0, 1000000);
                case FbDbType.Binary:
                case FbDbType.Array:
                    return null;
            }
            string caption = col != null && col.CAPTION.Length > 0 ? col.CAPTION : ConvertTo.String(column);
            string text = caption + " " + random.Next(1, 100000);
            while (unique && ConvertTo.Int(Config.Db.GetFirstField(CountCommand(tableName, ConvertTo.String(column), text))) > 0)
                text = caption + " " + random.Next(1, 100000);
            return text;
        }

        private static FbCommand CountCommand(string table, string column, string value)
        {
            FbCommand command = Config.Db.GetCommand("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @VALUE");
            command.Parameters.Add("@VALUE", value);
            return command;
        }

        /// <summary>
        /// A generated number for the column, between min and max: whole when wholeNumber, and with
        /// unique one the table does not hold yet.
        /// </summary>
        public static decimal GenerateRandomNumber(object table, object column, bool wholeNumber, bool unique, int min, int max)
        {
            decimal value = min + (decimal)random.NextDouble() * (max - min);
            value = wholeNumber ? Math.Round(value) : Math.Round(value, 2);
            if (!unique) return value;
            FbCommand command = Config.Db.GetCommand("SELECT COUNT(*) FROM " + ConvertTo.String(table) + " WHERE " + ConvertTo.String(column) + " = @VALUE");
            command.Parameters.Add("@VALUE", value);
            return ConvertTo.Int(Config.Db.GetFirstField(command)) == 0 || max - min < 2 ? value : GenerateRandomNumber(table, column, wholeNumber, unique, min, max);
        }
    }
}
