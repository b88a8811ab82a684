using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Table;

namespace ElleTix.Sys
{
    /// <summary>
    /// The report player's column setup ("Chọn cột hiển thị"): which of the report's columns the list shows. OK keeps
    /// the setup (ColumnConfig, saved to SREPORT.COLCONFIG), Retry ("Mặc định") goes back to all the columns.
    /// </summary>
    internal class ReportModifier : Form
    {
        private readonly DataTable config;
        private readonly CheckedListBox columnList = new CheckedListBox();

        /// <summary>The setup table: one row per column of the report's table, by its position (INDEX).</summary>
        internal static DataTable CreateTable()
        {
            DataTable table = new DataTable("COLCONFIG");
            table.Columns.Add("INDEX", typeof(int));
            table.Columns.Add("CAPTION", typeof(string));
            table.Columns.Add("VISIBLE", typeof(bool));
            return table;
        }

        /// <summary>Marks the columns the setup hides on the tables of the report's first page (DistributeColumnWidths then removes them).</summary>
        internal static void Apply(FastReport.Report report, DataTable config)
        {
            if (report.Pages.Count == 0) return;
            foreach (object item in report.Pages[0].AllObjects)
            {
                TableObject table = item as TableObject;
                if (table == null) continue;
                foreach (DataRow row in config.Rows)
                {
                    int index = Convert.ToInt32(row["INDEX"]);
                    if (index < table.Columns.Count && row["VISIBLE"] is bool)
                        table.Columns[index].Visible = (bool)row["VISIBLE"];
                }
            }
        }

        public ReportModifier(DataTable current, List<string> headings)
        {
            config = CreateTable();
            for (int i = 0; i < headings.Count; i++)
            {
                DataRow[] saved = current == null ? new DataRow[0] : current.Select("INDEX = " + i);
                bool visible = saved.Length == 0 || !(saved[0]["VISIBLE"] is bool) || (bool)saved[0]["VISIBLE"];
                config.Rows.Add(i, headings[i], visible);
                columnList.Items.Add(headings[i].Length > 0 ? headings[i] : "(" + (i + 1) + ")", visible);
            }
            Text = "Chọn cột hiển thị";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 360);
            columnList.SetBounds(8, 8, 304, 300);
            columnList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            columnList.CheckOnClick = true;
            Button ok = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK, Bounds = new Rectangle(56, 320, 80, 28) };
            Button reset = new Button { Text = "Mặc định", DialogResult = DialogResult.Retry, Bounds = new Rectangle(144, 320, 80, 28) };
            Button cancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(232, 320, 80, 28) };
            Controls.AddRange(new Control[] { columnList, ok, reset, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The setup as chosen, as SREPORT.COLCONFIG keeps it.</summary>
        public byte[] ColumnConfig
        {
            get
            {
                for (int i = 0; i < config.Rows.Count; i++)
                    config.Rows[i]["VISIBLE"] = columnList.GetItemChecked(i);
                return ElleTix.Utils.ConvertTo.DataTableToArray(config);
            }
        }
    }

    /// <summary>The print preview of the report player's report: the prepared pages in a window.</summary>
    internal class ReportViewer : Form
    {
        private readonly FastReport.Preview.PreviewControl preview = new FastReport.Preview.PreviewControl();

        public ReportViewer(FastReport.Report report)
        {
            Text = report.Name.Length > 0 ? report.Name : "Xem trước khi in";
            WindowState = FormWindowState.Maximized;
            preview.Dock = DockStyle.Fill;
            Controls.Add(preview);
            report.Preview = preview;
            report.Prepare();
            report.ShowPrepared();
        }

        public FastReport.Preview.PreviewControl Preview { get { return preview; } }
    }
}
