/*
 * Builds a comparison grid from a ViewLoader's query and shows it in one of two modes, chosen by
 * whether the given table is the loader's root table. The constructor builds one SQL statement
 * once, from the loader's SQL, the analysis measure, the date column and the tagged columns. It
 * also adds the grid columns, restores the saved layout and calls view(). Each call to view()
 * binds date parameters worked out from the selected day, runs the stored SQL and, in grouped
 * mode, fills in percentages, trend images and placeholder names. A click on an underlined cell
 * either opens a root record and reloads afterwards, or passes the row, a label and a date range
 * to the handlers registered through AddRowUpdateHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;

namespace Analysis
{
    /// <summary>
    /// Management comparison window. With a root-table match it lists raw records for a date range;
    /// otherwise it groups the loader's rows and sums one measure over several periods.
    /// </summary>
    internal class AnalysisForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Public context fields are assigned once in the constructor; view() and the click
        /// handlers read Loader.RootTable and TableDesc.NAME to tell which mode the window is in.
        /// </summary>
        public ViewLoader Loader;
        public DbMapping.STABLEDESCRow TableDesc;
        public DbMapping.STABLEDESCRow DatesTable;
        public DbMapping.SANALYSISRow AnalysisRow;
        public DbMapping.SCOLUMNRow ColumnRow;
        public bool Flag;

        /// <summary>
        /// Multicast delegate that stays null until the first handler is added; OnRowClick checks
        /// it for null before invoking it.
        /// </summary>
        private RowUpdateHandler rowUpdateHandler;

        /// <summary>
        /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void AddRowUpdateHandler(RowUpdateHandler handler)
        {
            // Combine with a null target returns the handler itself, and adding the same handler
            // twice makes it run twice per click.
            rowUpdateHandler = (RowUpdateHandler)System.Delegate.Combine(rowUpdateHandler, handler);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void RemoveRowUpdateHandler(RowUpdateHandler handler)
        {
            rowUpdateHandler = (RowUpdateHandler)System.Delegate.Remove(rowUpdateHandler, handler);
        }

        /// <summary>
        /// Returns the date given at construction, not the picker's current value, which view()
        /// reads and the user may change.
        /// </summary>
        public DateTime Date { get { return dtDate; } }

        /// <summary>
        /// Receives the clicked data row, a display label with the period caption, and the date
        /// range to open.
        /// </summary>
        public delegate void RowUpdateHandler(AnalysisForm sender, DataRow row, string name, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// The extra filter in tbName may be empty but must not be null, since its Length is read.
        /// When toDate is null the form runs as a single-day view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalysisForm(ViewLoader c, DbMapping.STABLEDESCRow t, DbMapping.SANALYSISRow sa, DbMapping.STABLEDESCRow t2, DbMapping.SCOLUMNRow cDate, DateTime date, DateTime? toDate, string tbName, string title, string mapName)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls already exist; the button shift below
            // then works on the scaled positions.
            ResizeByFactor();
            dtDate = date;
            Loader = c;
            AnalysisRow = sa;
            TableDesc = t;
            ColumnRow = cDate;
            DatesTable = t2;
            sTitle = title;
            sMapName = mapName;

            dtNgay.DateTime = date;
            // In grouped mode toDate is never used. When it is null, the hidden picker keeps its
            // designer value, and view() still binds @TODATE from it.
            if (toDate.HasValue) dtDenNgay.DateTime = toDate.Value;
            else
            {
                lblDen.Visible = false;
                dtDenNgay.Visible = false;
                // Close the gap left by the hidden "to" label and picker by shifting both buttons
                // left by the same amount.
                int x = btnXem.Left - lblDen.Left;
                btnXem.Left -= x;
                btnIn.Left -= x;
            }

            // The loader's Grid points at grMain only while columns are being created and is
            // cleared after.
            c.Grid = grMain;
            string cols = "", groupCols = "";
            if (c.RootTable == t.NAME)
            {
                cols = "ID";
                // An existing filter is joined with AND. For example "X = 1" becomes "X = 1 AND
                // NGAY BETWEEN @DATE AND @TODATE".
                if (tbName.Length > 0) tbName += " AND ";
                tbName += "NGAY BETWEEN @DATE AND @TODATE";
            }
            else
            {
                // Date columns from a non-root table are addressed as TABLE_COLUMN in the loader's
                // SQL. When the dates table is the root, the amount cells become the clickable
                // ones.
                groupCols = (DatesTable.NAME == c.RootTable ? "" : DatesTable.NAME + "_") + ColumnRow.NAME;
                bgDates = DatesTable.NAME == c.RootTable;
                // The percentage columns start as 0 only so the result table has them. view()
                // fills them after the totals are known.
                cols = groupCols + " AS ID, 0 AS T_TUDAUTHANG_PER, 0 AS T_TUDAUNAM_PER,";
                // Each SUM adds sa.COTTONG only for rows whose date falls in its period, so one
                // pass over each group yields all five totals. COTTONG is placed into the SQL as
                // raw expression text.
                cols += "SUM(CASE WHEN NGAY = @DATE THEN " + sa.COTTONG + " ELSE 0 END) AS T_NGAY,";
                cols += "SUM(CASE WHEN NGAY BETWEEN @DAUTHANG AND @DATE THEN " + sa.COTTONG + " ELSE 0 END) AS T_TUDAUTHANG,";
                cols += "SUM(CASE WHEN NGAY BETWEEN @DAUNAM AND @DATE THEN " + sa.COTTONG + " ELSE 0 END) AS T_TUDAUNAM,";
                // Last year's month-to-date runs from @DAUTHANGTRUOC to @NGAYNAMTRUOC, and last
                // year's year-to-date runs from @DAUNAMTRUOC to the same end date.
                cols += "SUM(CASE WHEN NGAY BETWEEN @DAUTHANGTRUOC AND @NGAYNAMTRUOC THEN " + sa.COTTONG + " ELSE 0 END) AS T_THANGTRUOC,";
                cols += "SUM(CASE WHEN NGAY BETWEEN @DAUNAMTRUOC AND @NGAYNAMTRUOC THEN " + sa.COTTONG + " ELSE 0 END) AS T_NAMTRUOC";
            }

            // Collects the ORDER BY column; it stays empty when no loader column is named NAME,
            // and then no ORDER BY is emitted.
            string cols2 = "";
            // The CASE clauses are already in cols before this loop, so the NGAY rewrite below
            // reaches every one of them.
            foreach (DbMapping.SCOLUMNRow osc in c.dicCols.Values)
            {
                string s = osc.TAG;
                // Columns with an empty TAG take no part in the SQL or the grid.
                if (s.Length == 0) continue;

                DbMapping.SCOLUMNRow scol = ElleTix.Sys.Config.GetColumnByID(osc.ID);

                if (scol.NAME == "NGAY")
                {
                    // A column tagged as the date replaces NGAY. In detail mode it goes into the
                    // WHERE filter; otherwise only the "CASE WHEN NGAY " prefixes are rewritten,
                    // so the match text must keep its trailing space.
                    if (c.RootTable == t.NAME && osc.TAG.Length > 0) tbName = tbName.Replace("NGAY BETWEEN @DATE AND @TODATE", osc.TAG + " BETWEEN @DATE AND @TODATE");
                    else cols = cols.Replace("CASE WHEN NGAY ", "CASE WHEN " + osc.TAG + " ");
                }

                // Only columns that belong to the given table are selected, shown and grouped. The
                // grid column comes back from the loader call while Grid still points at grMain.
                if (osc.STABLEDESCID == t.ID)
                {
                    DataGridViewColumn col = c.i9opqKppjO1(osc, s);
                    // clMain records the NAME column; later it is the link column, the source of
                    // the click label and the target of the blank-name placeholder.
                    if (scol.NAME == "NAME") clMain = col;

                    if (cols.Length > 0) cols += ",";
                    cols += s;
                    // ORDER BY uses the column's NAME text, while SELECT and GROUP BY use its TAG.
                    if (osc.NAME == "NAME")
                        cols2 = osc.NAME;

                    // In grouped mode every selected non-aggregate column must appear in GROUP BY.
                    // In detail mode this list is built but never used.
                    if (groupCols.Length > 0) groupCols += ",";
                    groupCols += s;
                }
            }

            // Only columns added by hand are shown, so result columns such as ID and the
            // percentage placeholders appear only where a column is created for them.
            grMain.AutoGenerateColumns = false;

            // Grouped mode adds columns in this order: day, month-to-date, %, last year's month,
            // trend, year-to-date, %, last year, trend.
            if (c.RootTable != t.NAME)
            {
                var column = new NumericDataGridViewColumn();
                // The header text uses the date given at construction and is not refreshed by
                // view().
                column.HeaderText = "Ngày " + dtNgay.DateTime.ToString("dd/MM");
                column.DataPropertyName = "T_NGAY";
                column.Name = column.DataPropertyName;
                column.Width = 80;
                // Underlining an amount column is what makes it clickable, through the cursor and
                // click handlers.
                if (bgDates)
                {
                    column.DefaultCellStyle.ForeColor = Color.Blue;
                    column.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
                }
                grMain.Columns.Add(column);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "Từ đầu tháng";
                column.DataPropertyName = "T_TUDAUTHANG";
                column.Name = column.DataPropertyName;
                column.Width = 80;
                if (bgDates)
                {
                    column.DefaultCellStyle.ForeColor = Color.Blue;
                    column.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
                }
                grMain.Columns.Add(column);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "%";
                column.DataPropertyName = "T_TUDAUTHANG_PER";
                column.Name = column.DataPropertyName;
                column.Width = 30;
                grMain.Columns.Add(column);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "Tháng trước";
                column.DataPropertyName = "T_THANGTRUOC";
                column.Name = column.DataPropertyName;
                column.Width = 80;
                if (bgDates)
                {
                    column.DefaultCellStyle.ForeColor = Color.Blue;
                    column.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
                }
                grMain.Columns.Add(column);

                // The image column binds to T_XUHUONG, which view() adds to the table after the
                // fetch.
                var columnImage = new DataGridViewImageColumn();
                columnImage.HeaderText = "Xu hướng";
                columnImage.DataPropertyName = "T_XUHUONG";
                columnImage.Name = columnImage.DataPropertyName;
                columnImage.Width = 40;
                grMain.Columns.Add(columnImage);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "Từ đầu năm";
                column.DataPropertyName = "T_TUDAUNAM";
                column.Name = column.DataPropertyName;
                column.Width = 80;
                if (bgDates)
                {
                    column.DefaultCellStyle.ForeColor = Color.Blue;
                    column.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
                }
                grMain.Columns.Add(column);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "%";
                column.DataPropertyName = "T_TUDAUNAM_PER";
                column.Name = column.DataPropertyName;
                column.Width = 30;
                grMain.Columns.Add(column);

                column = new NumericDataGridViewColumn();
                column.HeaderText = "Năm trước";
                column.DataPropertyName = "T_NAMTRUOC";
                column.Name = column.DataPropertyName;
                column.Width = 80;
                if (bgDates)
                {
                    column.DefaultCellStyle.ForeColor = Color.Blue;
                    column.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
                }
                grMain.Columns.Add(column);

                columnImage = new DataGridViewImageColumn();
                columnImage.HeaderText = "Xu hướng";
                columnImage.DataPropertyName = "T_XUHUONG_NAM";
                columnImage.Name = columnImage.DataPropertyName;
                columnImage.Width = 40;
                grMain.Columns.Add(columnImage);
            }

            // When the amount cells are the links, the name column stays plain. In detail mode
            // bgDates is false, so the name column becomes the link that opens a record.
            if (clMain != null && !bgDates)
            {
                clMain.DefaultCellStyle.ForeColor = Color.Blue;
                clMain.DefaultCellStyle.Font = new Font(grMain.Font, FontStyle.Underline);
            }


            c.Grid = null;

            // The layout key combines the analysis and table IDs without dashes, so each pairing
            // keeps its own saved layout. It must be set before RestoreLayout.
            grMain.GUID = sa.ID.Replace("-", "") + t.ID.Replace("-", "");
            // Restoring runs after every column exists, so saved widths and order can apply to all
            // of them.
            grMain.RestoreLayout();

            // For example: SELECT cols FROM (loader sql) A WHERE filter GROUP BY groupCols ORDER
            // BY NAME. GROUP BY appears only in grouped mode, and ORDER BY only when a NAME column
            // exists.
            sql = "SELECT " + cols + " FROM (" + c.GetSql("", "", "") + ") A " + (tbName.Length > 0 ? (" WHERE " + tbName) : "") + (c.RootTable == t.NAME ? "" : (" GROUP BY " + groupCols)) + (cols2.Length > 0 ? " ORDER BY " : "") + cols2;

            // The first load happens here, once sql is complete.
            view();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void view()
        {
            // A new command is created on each call, so parameters never pile up between
            // refreshes.
            var cmd = (FirebirdSql.Data.FirebirdClient.FbCommand)ElleTix.Sys.Config.DbAccess.GetCommand(sql);
            var date = dtNgay.DateTime;
            var toDate = dtDenNgay.DateTime;
            cmd.Parameters.Add("@DATE", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = date;
            cmd.Parameters.Add("@TODATE", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = toDate;
            // For 15/03/2024, @DAUTHANG is 01/03/2024 and @DAUNAM is 01/01/2024.
            cmd.Parameters.Add("@DAUTHANG", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(date.Year, date.Month, 1);
            cmd.Parameters.Add("@DAUNAM", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(date.Year, 1, 1);
            // First day of the same month one year earlier, so T_THANGTRUOC sums last year's month
            // to the same day. For 15/03/2024 that is 01/03/2023 to 15/03/2023.
            cmd.Parameters.Add("@DAUTHANGTRUOC", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(date.Year - 1, date.Month, 1);
            // For 15/03/2024 this is 01/01/2023, which with @NGAYNAMTRUOC = 15/03/2023 bounds last
            // year's year-to-date.
            cmd.Parameters.Add("@DAUNAMTRUOC", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = new DateTime(date.Year - 1, 1, 1);
            // AddYears clamps 29 February to 28 February in a non-leap year.
            cmd.Parameters.Add("@NGAYNAMTRUOC", FirebirdSql.Data.FirebirdClient.FbDbType.Date).Value = date.AddYears(-1);
            DataTable dt = ElleTix.Sys.Config.DbAccess.GetTable(cmd);
            // The trend image columns are not in the SQL, so they are added after the fetch.
            dt.Columns.Add("T_XUHUONG", typeof(Image));
            dt.Columns.Add("T_XUHUONG_NAM", typeof(Image));

            if (Loader.RootTable != TableDesc.NAME)
            {
                // Both totals are computed before the loop because they are the denominators for
                // every row's percentage.
                decimal totalMonth = ElleTix.Utils.ConvertTo.Decimal(dt.Compute("SUM(T_TUDAUTHANG)", ""));
                decimal totalYear = ElleTix.Utils.ConvertTo.Decimal(dt.Compute("SUM(T_TUDAUNAM)", ""));
                foreach (DataRow row in dt.Rows)
                {
                    // Share of the column total. For a row of 250 against a total of 1000 this
                    // gives 25. A zero total gives 0 instead of dividing.
                    row["T_TUDAUTHANG_PER"] = totalMonth == 0 ? 0m : 100m * ElleTix.Utils.ConvertTo.Decimal(row["T_TUDAUTHANG"]) / totalMonth;
                    row["T_TUDAUNAM_PER"] = totalYear == 0 ? 0m : 100m * ElleTix.Utils.ConvertTo.Decimal(row["T_TUDAUNAM"]) / totalYear;

                    // A tie counts as up. Index 0 is the up image and index 1 is the down image.
                    if (ElleTix.Utils.ConvertTo.Decimal(row["T_TUDAUTHANG"]) < ElleTix.Utils.ConvertTo.Decimal(row["T_THANGTRUOC"]))
                        row["T_XUHUONG"] = imageList1.Images[1];
                    else
                        row["T_XUHUONG"] = imageList1.Images[0];

                    if (ElleTix.Utils.ConvertTo.Decimal(row["T_TUDAUNAM"]) < ElleTix.Utils.ConvertTo.Decimal(row["T_NAMTRUOC"]))
                        row["T_XUHUONG_NAM"] = imageList1.Images[1];
                    else
                        row["T_XUHUONG_NAM"] = imageList1.Images[0];

                    // Blank names get a placeholder so the row stays clickable and readable. This
                    // happens in grouped mode only.
                    if (clMain != null && row[clMain.DataPropertyName].ToString().Length == 0)
                        row[clMain.DataPropertyName] = "<Chưa thiết lập>";
                }
            }
            // The finished table, including the computed and image columns, goes to the grid in
            // one step.
            grMain.LoadDataSearchable(dt);
        }

        private void grMain_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column index -1 is the row header.
            if (e.ColumnIndex < 0) return;
            // Reads the column's default style, so every cell in an underlined column shows the
            // hand cursor.
            Font font = grMain.Columns[e.ColumnIndex].DefaultCellStyle.Font;
            if (font == null || !font.Underline) grMain.Cursor = Cursors.Default;
            else grMain.Cursor = Cursors.Hand;
        }

        private void grMain_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            grMain.Cursor = Cursors.Default;
        }

        private void grMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            Font font = grMain.Columns[e.ColumnIndex].DefaultCellStyle.Font;
            // The underlined font is the marker for clickable columns, shared with the hover
            // cursor logic.
            if (font == null || !font.Underline) return;

            // In detail mode any underlined cell opens the root record for that row, whatever
            // column was clicked.
            if (Loader.RootTable == TableDesc.NAME)
            {
                ShowDetail(e.RowIndex);
                return;
            }

            // Defaults cover the single selected day, which is what the T_NGAY column and the name
            // column open.
            DateTime from = dtNgay.DateTime, to = dtNgay.DateTime;
            string caption = "";

            if (bgDates)
            {
                // The column is identified by DataPropertyName rather than position, because the
                // grid lets users reorder columns.
                string name = grMain.Columns[e.ColumnIndex].DataPropertyName;
                // T_NGAY and other columns keep the single-day range and an empty caption.
                if (name == "T_TUDAUTHANG")
                {
                    caption = "Từ đầu tháng";
                    // Moves back to the 1st of the month: day 15 plus (1 - 15) days.
                    from = from.AddDays(1 - from.Day);
                }
                else if (name == "T_TUDAUNAM")
                {
                    caption = "Từ đầu năm";
                    // For 15/03/2024 the range becomes 01/01/2024 to 15/03/2024.
                    from = new DateTime(from.Year, 1, 1);
                }
                else if (name == "T_THANGTRUOC")
                {
                    caption = "Tháng trước";
                    // The click range is the same month one year earlier, up to the same day
                    // number. For 15/03/2024 that is 01/03/2023 to 15/03/2023, clamped by
                    // AddYears for 29 February.
                    from = new DateTime(from.Year - 1, from.Month, 1);
                    to = to.AddYears(-1);
                }
                else if (name == "T_NAMTRUOC")
                {
                    caption = "Năm trước";
                    from = new DateTime(from.Year - 1, 1, 1);
                    to = to.AddYears(-1);
                }
            }

            // The label comes from the name column when there is one, whichever cell was clicked.
            OnRowClick(e.RowIndex, clMain != null ? clMain.Index : e.ColumnIndex, from, to, caption);
        }

        private void OnRowClick(int rowIndex, int columnIndex, DateTime fromDate, DateTime toDate, string caption)
        {
            // The cast assumes the grid rows are bound to DataRowView items from the table that
            // view() loaded.
            DataRow row = ((DataRowView)grMain.Rows[rowIndex].DataBoundItem).Row;
            if (rowUpdateHandler == null) return;
            // The label is the cell text plus the caption in brackets when there is one, for
            // example "ABC (Tháng trước)". Every registered handler is called in turn.
            rowUpdateHandler(this, row, row[grMain.Columns[columnIndex].DataPropertyName].ToString() + (caption.Length > 0 ? (" (" + caption + ")") : ""), fromDate, toDate);
        }

        private void ShowDetail(int rowIndex)
        {
            // Detail mode selects the ID column, which is used here to fetch the full root record.
            string id = ((DataRowView)grMain.Rows[rowIndex].DataBoundItem).Row["ID"].ToString();
            // Single quotes in the ID are doubled before it is placed in the literal.
            DataRow row = ElleTix.Sys.Config.DbAccess.GetFirstRow("SELECT * FROM " + Loader.RootTable + " WHERE ID = '" + id.Replace("'", "''") + "'");
            int type = -1;
            // LOAI is optional; -1 is passed when the table has no such column.
            if (row.Table.Columns["LOAI"] != null) type = ElleTix.Utils.ConvertTo.Int(row["LOAI"]);
            // Reload only when the detail call reports true.
            if (!ElleTix.Sys.Config.c9qpyAWd1cQ(Loader.RootTable, id, type)) return;
            view();
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            // Reruns the stored SQL with the pickers' current dates; the columns and filter stay
            // as the constructor built them.
            view();
        }

        private void grMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shade odd rows only, giving alternating row colours.
            if (e.RowIndex % 2 != 1) return;
            // Rows 1, 3, 5 and so on get a light grey background, and even rows keep the default.
            e.CellStyle.BackColor = Color.FromArgb(245, 245, 245);
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            // The map name line is added only when it is not empty.
            ElleTix.Sys.ReportProcessor.TDTph8s1JKV(grMain, sTitle, (sMapName.Length > 0 ? sMapName + Environment.NewLine : "") + "Ngày: " + dtNgay.DateTime.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Built once in the constructor; view() only changes the parameter values.
        /// </summary>
        private string sql;
        private string sTitle;
        private string sMapName;
        private DateTime dtDate;
        /// <summary>
        /// Stays null when no loader column maps to NAME. Clicks then use the clicked column for
        /// the label, and no placeholder names are written.
        /// </summary>
        private DataGridViewColumn clMain;
        /// <summary>
        /// True only in grouped mode when the dates table is the root table; it moves the links
        /// from the name column to the amount columns.
        /// </summary>
        private bool bgDates;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. imageList1 holds the up image at index 0 and the down image at index 1,
        /// which view() relies on for the trend columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisForm));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.grMain = new ElleTix.Sys.MiscDataGridView();
            this.txtLoc = new ElleTix.Sys.No1TextBox();
            this.summaryBand1 = new ElleTix.Sys.SummaryBand();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.dtDenNgay = new ElleTix.Sys.No1DatePicker();
            this.lblDen = new ElleTix.Sys.No1Label();
            this.btnIn = new System.Windows.Forms.Button();
            this.btnXem = new System.Windows.Forms.Button();
            this.dtNgay = new ElleTix.Sys.No1DatePicker();
            this.no1Label1 = new ElleTix.Sys.No1Label();
            this.lblNAME = new ElleTix.Sys.No1Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.grMain);
            this.kryptonPanel1.Controls.Add(this.summaryBand1);
            this.kryptonPanel1.Controls.Add(this.kryptonPanel2);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(840, 458);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // grMain
            // 
            this.grMain.AllowUserToAddRows = false;
            this.grMain.AllowUserToDeleteRows = false;
            this.grMain.AllowUserToOrderColumns = true;
            this.grMain.AllowUserToResizeRows = false;
            this.grMain.BackgroundColor = System.Drawing.Color.White;
            this.grMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.DeleteButton = null;
            this.grMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grMain.EditButton = null;
            this.grMain.GridColor = System.Drawing.Color.White;
            this.grMain.GUID = "246a10f4-ac23-48b9-976f-4e2193a26553";
            this.grMain.Location = new System.Drawing.Point(0, 30);
            this.grMain.Name = "grMain";
            this.grMain.ReadOnly = true;
            this.grMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SearchTextBox = this.txtLoc;
            this.grMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new System.Drawing.Size(840, 405);
            this.grMain.TabIndex = 0;
            this.grMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grMain_CellMouseClick);
            this.grMain.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grMain_CellMouseLeave);
            this.grMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grMain_CellFormatting);
            this.grMain.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grMain_CellMouseEnter);
            // 
            // txtLoc
            // 
            this.txtLoc.Location = new System.Drawing.Point(73, 5);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(171, 20);
            this.txtLoc.TabIndex = 7;
            // 
            // summaryBand1
            // 
            this.summaryBand1.BackColor = System.Drawing.Color.Transparent;
            this.summaryBand1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.summaryBand1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryBand1.GridView = this.grMain;
            this.summaryBand1.Location = new System.Drawing.Point(0, 435);
            this.summaryBand1.Name = "summaryBand1";
            this.summaryBand1.Size = new System.Drawing.Size(840, 23);
            this.summaryBand1.TabIndex = 2;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.dtDenNgay);
            this.kryptonPanel2.Controls.Add(this.lblDen);
            this.kryptonPanel2.Controls.Add(this.btnIn);
            this.kryptonPanel2.Controls.Add(this.btnXem);
            this.kryptonPanel2.Controls.Add(this.dtNgay);
            this.kryptonPanel2.Controls.Add(this.no1Label1);
            this.kryptonPanel2.Controls.Add(this.txtLoc);
            this.kryptonPanel2.Controls.Add(this.lblNAME);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(840, 30);
            this.kryptonPanel2.TabIndex = 1;
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.DateTime = new System.DateTime(0);
            this.dtDenNgay.EditValue = null;
            this.dtDenNgay.Location = new System.Drawing.Point(439, 5);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(91, 20);
            this.dtDenNgay.TabIndex = 14;
            // 
            // lblDen
            // 
            this.lblDen.AutoSize = true;
            this.lblDen.BackColor = System.Drawing.Color.Transparent;
            this.lblDen.Location = new System.Drawing.Point(407, 8);
            this.lblDen.Name = "lblDen";
            this.lblDen.Size = new System.Drawing.Size(26, 13);
            this.lblDen.TabIndex = 13;
            this.lblDen.Text = "đến";
            // 
            // btnIn
            // 
            this.btnIn.Image = ((System.Drawing.Image)(global::ElleTix.Sys.Properties.Resources.Print));
            this.btnIn.Location = new System.Drawing.Point(617, 4);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(75, 23);
            this.btnIn.TabIndex = 12;
            this.btnIn.Text = "In";
            this.btnIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnXem
            // 
            this.btnXem.Location = new System.Drawing.Point(536, 4);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 11;
            this.btnXem.Text = "Xem";
            this.btnXem.UseVisualStyleBackColor = true;
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // dtNgay
            // 
            this.dtNgay.DateTime = new System.DateTime(0);
            this.dtNgay.EditValue = null;
            this.dtNgay.Location = new System.Drawing.Point(310, 5);
            this.dtNgay.Name = "dtNgay";
            this.dtNgay.Size = new System.Drawing.Size(91, 20);
            this.dtNgay.TabIndex = 10;
            // 
            // no1Label1
            // 
            this.no1Label1.AutoSize = true;
            this.no1Label1.BackColor = System.Drawing.Color.Transparent;
            this.no1Label1.Location = new System.Drawing.Point(250, 9);
            this.no1Label1.Name = "no1Label1";
            this.no1Label1.Size = new System.Drawing.Size(54, 13);
            this.no1Label1.TabIndex = 9;
            this.no1Label1.Text = "Ngày xem";
            // 
            // lblNAME
            // 
            this.lblNAME.AutoSize = true;
            this.lblNAME.BackColor = System.Drawing.Color.Transparent;
            this.lblNAME.Location = new System.Drawing.Point(7, 8);
            this.lblNAME.Name = "lblNAME";
            this.lblNAME.Size = new System.Drawing.Size(62, 13);
            this.lblNAME.TabIndex = 8;
            this.lblNAME.Text = "Lọc dữ liệu:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "up.png");
            this.imageList1.Images.SetKeyName(1, "down.png");
            // 
            // Analysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 458);
            this.Controls.Add(this.kryptonPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Analysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PHÂN TÍCH";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private ElleTix.Sys.MiscDataGridView grMain;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Button btnXem;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ElleTix.Sys.No1DatePicker dtNgay;
        private ElleTix.Sys.No1Label lblDen;
        private ElleTix.Sys.No1DatePicker dtDenNgay;
        private ElleTix.Sys.SummaryBand summaryBand1;
        private ElleTix.Sys.No1Label no1Label1;
        private ElleTix.Sys.No1TextBox txtLoc;
        private ElleTix.Sys.No1Label lblNAME;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.ImageList imageList1;
    }
}
