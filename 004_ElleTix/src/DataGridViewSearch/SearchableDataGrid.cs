/*
 * Binds a DataTable to a filterable grid and hides a lowercase, accent-stripped LOC column built
 * from the searchable text columns. Setting SearchText turns the input into a BindingSource.Filter
 * over LOC, and over NAME when UseLocationSearch is on. It then selects the first remaining row.
 * BindTable must run first, because the setter does nothing while bindingSource is null. After
 * each data binding, AdjustSize fits the columns and the control to their content and raises
 * SearchCompleted. The selectionWidth it computes sizes the rounded border painted on the selected
 * row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Grid.Columns;
using CategoryLookup;
using estbGH98W23YSuIUGC;
using ElleTix.Sys;

namespace DataGridViewSearch
{
    class SearchableDataGrid : BaseDataGridView
    {
        string searchText;
        /// <summary>
        /// Width of the selection border drawn in OnRowPostPaint. AdjustSize sets it to the sum of
        /// the column widths, or to the scaled available width.
        /// </summary>
        int selectionWidth;
        /// <summary>
        /// Created by BindTable and null until then.
        /// </summary>
        BindingSource bindingSource;

        /// <summary>
        /// Raised once per DataColumn while BindTable builds columns. With no handler attached, no
        /// columns are created.
        /// </summary>
        public event OnColumnCreatingHandler ColumnCreating;
        public event EventHandler SearchCompleted;
        /// <summary>
        /// Lets a handler raise the minimum control width through the ref argument, which starts at
        /// 0.
        /// </summary>
        public event MinWidthHandler ColumnWidthRequested;

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool UseLocationSearch { get; set; }

        /// <summary>
        /// Row count beyond which the height stops growing and width is reserved for Controls[1].
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(8)]
        public int RowCountLimit { get; set; } = 8;

        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string SearchText
        {
            get { return searchText; }
            set
            {
                // Before BindTable even the raw text is not stored.
                if (bindingSource == null)
                    return;
                searchText = value;
                // Any exception from building or applying the filter is swallowed, and the
                // previous filter stays in place.
                try
                {
                    // Normalized the same way as LOC so accented input matches. Single quotes are
                    // doubled for the filter literal, e.g. "O'Ha" becomes "o''ha".
                    string value2 = ToSearchKey(value).Replace("'", "''");
                    // Matches NAME by prefix using the raw text and LOC by substring using the
                    // normalized key.
                    if (UseLocationSearch)
                        bindingSource.Filter = $"NAME LIKE '{value.Replace("'", "''")}%' OR LOC LIKE '%{value2}%'";
                    else if (MiraRix.LocDuLieuBoKhoangTrang)
                    {
                        searchText = "";
                        // Every space-separated word must occur in LOC: "ha noi" gives "LOC LIKE
                        // '%ha%' AND LOC LIKE '%noi%'". Blank input yields an empty filter.
                        string[] words = value2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        for (int i = 0; i < words.Length; i++)
                        {
                            if (searchText.Length > 0)
                                searchText += " AND ";
                            searchText += $"LOC LIKE '%{words[i]}%'";
                        }
                        bindingSource.Filter = searchText;
                    }
                    else
                    {
                        searchText = $"LOC LIKE '%{value2}%'";
                        bindingSource.Filter = searchText;
                    }
                }
                catch { }
                // The first filtered row is selected and scrolled into view if hidden.
                if (Rows.Count == 0)
                    return;
                ClearSelection();
                Rows[0].Selected = true;
                if (!Rows[0].Displayed)
                    FirstDisplayedScrollingRowIndex = 0;
            }
        }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs c)
        {
            base.OnDataBindingComplete(c);
            AdjustSize();
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs c)
        {
            base.OnCellMouseEnter(c);
            // Header cells report index -1.
            if (c.RowIndex < 0 || c.ColumnIndex < 0)
                return;
            ClearSelection();
            Rows[c.RowIndex].Selected = true;
            // Repaints so the custom border follows the hovered row.
            Invalidate();
        }

        void AdjustSize()
        {
            // Four pixels of padding, plus Controls[1]'s width when rows exceed the limit.
            int extraWidth = 4;
            if (RowCount > RowCountLimit)
                extraWidth += Controls[1].Width;

            int columnsWidth = 0;
            foreach (DataGridViewColumn column in Columns)
            {
                // Auto-size to the displayed cells, read the width, then switch auto-size off so
                // the width can be set by hand later.
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = column.Width;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = width;
                columnsWidth += width;
            }
            int totalWidth = extraWidth + columnsWidth;

            int minWidth = 0;
            if (ColumnWidthRequested != null)
                ColumnWidthRequested(ref minWidth);
            selectionWidth = columnsWidth;
            // Columns of 100 and 50 (150) with minWidth 204 and no extra control give available =
            // 200, so the widths become 133 and 66 by integer division.
            if (totalWidth < minWidth)
            {
                int available = minWidth - 4;
                if (RowCount > RowCountLimit)
                    available -= Controls[1].Width;
                foreach (DataGridViewColumn column in Columns)
                    column.Width = column.Width * available / columnsWidth;
                selectionWidth = available;
            }
            Width = Math.Max(minWidth, totalWidth);

            if (RowCount != 0)
            {
                Visible = true;
                // Header 25, row 22, limit 8: three rows give 25+66+2 = 93; ten rows give 25+176 =
                // 201.
                Height = ColumnHeadersHeight + Math.Min(RowCount, RowCountLimit) * RowTemplate.Height + (RowCount > RowCountLimit ? 0 : 2);
            }
            else
                Visible = false;

            if (SearchCompleted != null)
                SearchCompleted(this, null);
        }
        public delegate void MinWidthHandler(ref int minW);
        /// <summary>
        /// Decomposes to FormD and strips the combining marks. 'đ' has no decomposition, so it is
        /// mapped explicitly. Then the result is lowercased: "Đường" becomes "duong".
        /// </summary>
        static string ToSearchKey(string text)
        {
            var regex = new Regex(@"\p{IsCombiningDiacriticalMarks}+"); var temp = text.Normalize(NormalizationForm.FormD); return regex.Replace(temp, String.Empty).Replace('đ', 'd').Replace('Đ', 'D').ToLower();
        }
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs c)
        {
            base.OnRowPostPaint(c);
            if (Rows[c.RowIndex].Selected)
            {
                var i = GetRowDisplayRectangle(c.RowIndex, false);
                // Starts two pixels left of the row and is one pixel shorter than it.
                var sr = new Rectangle(i.X - 2, i.Y, selectionWidth, i.Height - 1);
                using (var p = new Pen(Color.FromArgb(236, 200, 86), 1))
                    CategoryLookupPanel.DrawRoundedBorder(c.Graphics, sr, 2, p);
            }
        }
        public void BindTable(DataTable dt, bool prntdt)
        {
            // Columns are generated only on the first bind; later tables reuse them.
            if (Columns.Count == 0)
            {
                AutoGenerateColumns = false;
                foreach (DataColumn dc in dt.Columns)
                {
                    if (ColumnCreating == null)
                        continue;
                    // ID and LOC are never shown.
                    if (dc.ColumnName == "ID" || dc.ColumnName == "LOC")
                        continue;
                    var g = new ColumnCreatingArgs();
                    g.ColumnName = dc.ColumnName;
                    ColumnCreating(g);
                    if (g.Cancel)
                        continue;

                    Type colType = dc.DataType;
                    TemplateColumn colType2 = new TemplateColumn();
                    colType2.HeaderText = g.Caption;
                    colType2.DataPropertyName = dc.ColumnName;
                    colType2.Name = dc.ColumnName;
                    colType2.Mode = CellMode.Text;
                    // int and decimal columns become numeric. A precision of 2 gives "n2", and a
                    // negative precision falls back to "###,###.##".
                    if (colType == typeof(decimal) || colType == typeof(int))
                    {
                        colType2.Mode = CellMode.Number;
                        int precision = MiraRix.GetDecimalPlaces(dc.ColumnName);
                        colType2.FormatString = precision >= 0 ? "n" + precision.ToString() : "###,###.##";
                    }
                    // BoldLinks carries AllowSearch, and FillLocationColumn reads it to choose the
                    // columns that feed LOC.
                    colType2.BoldLinks = g.AllowSearch;
                    Columns.Add(colType2);
                }
            }

            bindingSource = new BindingSource();
            // A table outside a DataSet is renamed "data" and placed in a new DataSet, so
            // DataSource and DataMember below can address it.
            if (dt.DataSet == null)
            {
                var s = new DataSet();
                dt.TableName = "data";
                dt.Locale = CultureInfo.InvariantCulture;
                s.Tables.Add(dt);
            }
            // LOC is computed only when absent; an existing LOC column is kept as is.
            if (dt.Columns["LOC"] == null)
            {
                dt.Columns.Add("LOC", typeof(string));
                foreach (DataRow row in dt.Rows)
                    FillLocationColumn(row);
            }
            bindingSource.DataSource = dt.DataSet;
            bindingSource.DataMember = dt.TableName;
            DataSource = bindingSource;
        }
        /// <summary>
        /// Joins the search keys of text columns marked searchable with tab separators. Under
        /// UseLocationSearch, NAME is left out because the filter matches NAME directly.
        /// </summary>
        internal void FillLocationColumn(DataRow row)
        {
            string loc = "";
            foreach (TemplateColumn colType2 in Columns)
            {
                if (colType2.Mode != CellMode.Text || !colType2.BoldLinks)
                    continue;
                if (loc != "")
                    loc += "\t";
                if (UseLocationSearch && colType2.DataPropertyName == "NAME")
                    continue;
                loc += ToSearchKey(row[colType2.DataPropertyName].ToString());
            }
            row["LOC"] = loc;
        }
    }
}
