/*
 * A drop-down style grid that loads a DataTable, adds a hidden LOC column of accent-stripped,
 * lower-cased search text, and filters rows through a BindingSource as FilterText changes.
 * LoadTable must run first: it builds the columns once through the OnDataSourceColumnCreating
 * handlers, wraps the table in a DataSet if needed and fills LOC with BuildLocationValue. Each
 * binding pass calls AdjustSize, which sizes the control to its content and to at most RowsPerPage
 * rows, hides it when empty and then raises OnDataSourceColumnLoaded. Hovering selects a row, and
 * the selected row is outlined in OnRowPostPaint using the width AdjustSize stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Lookup;
using GridColumnTemplates;

namespace DataGridViewSearch
{
    internal class SearchableGridView : ElleTix.Sys.BaseDataGridView
    {
        /// <summary>
        /// Chooses the search mode: when false only LOC is searched; when true, NAME is
        /// prefix-matched and left out of LOC.
        /// </summary>
        private bool autoSelectRows = false;

        /// <summary>
        /// Maximum number of rows the control grows to show before it needs a scroll bar; used by
        /// AdjustSize for both height and width.
        /// </summary>
        private int rowsPerPage = 8;

        private string filterText;

        /// <summary>
        /// Width of the columns after AdjustSize, shared with OnRowPostPaint so the outline covers
        /// the columns and not the scroll bar.
        /// </summary>
        private int contentWidth = 0;

        private BindingSource bindingSource;

        public delegate void MinWidthHandler(ref int minW);

        private ElleTix.Sys.OnColumnCreatingHandler columnCreating;

        private EventHandler columnLoaded;

        private SearchableGridView.MinWidthHandler columnAutoWidth;

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoSelectRows
        {
            get
            {
                return this.autoSelectRows;
            }
            set
            {
                this.autoSelectRows = value;
            }
        }

        [DefaultValue(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int RowsPerPage
        {
            get
            {
                return this.rowsPerPage;
            }
            set
            {
                this.rowsPerPage = value;
            }
        }

        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string FilterText
        {
            get
            {
                return this.filterText;
            }
            set
            {
                // Before LoadTable there is no BindingSource, so the value is dropped and not even
                // stored.
                if (this.bindingSource == null)
                {
                    return;
                }
                this.filterText = value;
                try
                {
                    // Doubling single quotes keeps the term inside the quoted literal of the
                    // DataColumn expression, e.g. O'Brien becomes O''Brien.
                    string text = value.Replace("'", "''");
                    // LOC holds accent-stripped text, so the term is stripped the same way.
                    string loc = ToPlainText(value).Replace("'", "''");
                    if (!this.autoSelectRows)
                    {
                        // When MiraRix.LocDuLieuBoKhoangTrang is set, each space-separated word
                        // must appear somewhere in LOC, in any order: "Hà Nội" gives "LOC LIKE
                        // '%ha%' AND LOC LIKE '%noi%'". An input of only spaces leaves the filter
                        // empty, which shows all rows.
                        if (!ElleTix.Sys.MiraRix.LocDuLieuBoKhoangTrang)
                        {
                            this.filterText = "LOC LIKE '%" + loc + "%'";
                        }
                        else
                        {
                            this.filterText = "";
                            string[] array = loc.Split(new char[]
                            {
                                ' '
                            }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string text2 in array)
                            {
                                if (this.filterText.Length > 0)
                                {
                                    this.filterText += " AND ";
                                }
                                this.filterText = this.filterText + "LOC LIKE '%" + text2 + "%'";
                            }
                        }
                        this.bindingSource.Filter = this.filterText;
                    }
                    else
                    {
                        // NAME is matched from its start with the raw term, while the other
                        // searchable text is matched anywhere through LOC.
                        this.bindingSource.Filter = "NAME LIKE '" + text + "%' OR LOC LIKE '%" + loc + "%'";
                    }
                }
                catch
                {
                }
                // After filtering, the first matching row is selected and scrolled into view so
                // the list always has a current pick.
                if (this.Rows.Count <= 0)
                {
                    return;
                }
                this.ClearSelection();
                this.Rows[0].Selected = true;
                if (!this.Rows[0].Displayed)
                {
                    this.FirstDisplayedScrollingRowIndex = 0;
                }
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs c)
        {
            base.OnDataBindingComplete(c);
            // Resizing after each binding pass keeps width, height and visibility in step with the
            // filtered row count.
            this.AdjustSize();
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs c)
        {
            base.OnCellMouseEnter(c);
            if (c.RowIndex < 0 || c.ColumnIndex < 0)
            {
                return;
            }
            // Hover moves the selection to the row under the mouse; Invalidate repaints so the
            // outline from OnRowPostPaint follows it.
            this.ClearSelection();
            this.Rows[c.RowIndex].Selected = true;
            this.Invalidate();
        }

        private void AdjustSize()
        {
            int extraWidth = 4;
            // Room for child control 1 is reserved only when the rows exceed one page, which is
            // when a scroll bar appears.
            if (this.RowCount > this.rowsPerPage)
            {
                extraWidth += this.Controls[1].Width;
            }
            int columnsWidth = 0;
            foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
            {
                // Switching to DisplayedCells measures the column, then switching back to None
                // with the measured width freezes it so later data does not resize it.
                dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dataGridViewColumn.Width;
                dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewColumn.Width = width;
                columnsWidth += width;
            }
            int requiredWidth = extraWidth + columnsWidth;
            int minWidth = 0;
            // Handlers can raise minWidth by ref; with none, it stays 0 and the content width
            // wins.
            if (this.columnAutoWidth != null)
            {
                this.columnAutoWidth(ref minWidth);
            }
            this.contentWidth = columnsWidth;
            // When content is narrower than the minimum, columns are stretched in proportion:
            // widths 50, 60, 70 (sum 180) with minWidth 300 give 296 available and new widths 82,
            // 98, 115 by integer division.
            if (requiredWidth < minWidth)
            {
                int availableWidth = minWidth - 4;
                if (this.RowCount > this.rowsPerPage)
                {
                    availableWidth -= this.Controls[1].Width;
                }
                foreach (DataGridViewColumn dataGridViewColumn2 in this.Columns)
                {
                    dataGridViewColumn2.Width = dataGridViewColumn2.Width * availableWidth / columnsWidth;
                }
                this.contentWidth = availableWidth;
            }
            base.Width = Math.Max(minWidth, requiredWidth);
            if (this.RowCount != 0)
            {
                this.Visible = true;
                // Height is the header plus min(RowCount, RowsPerPage) rows; with 5 rows of height
                // 20 and a 24 header it is 24+100+2=126, and the 2 extra pixels are only added
                // when no scroll bar is needed.
                base.Height = this.ColumnHeadersHeight + Math.Min(this.RowCount, this.rowsPerPage) * this.RowTemplate.Height + ((this.RowCount > this.rowsPerPage) ? 0 : 2);
            }
            else
            {
                this.Visible = false;
            }
            // Raised after every resize, with null event args.
            if (this.columnLoaded != null)
            {
                this.columnLoaded(this, null);
            }
        }

        private static string ToPlainText(string c)
        {
            // FormD splits accented letters into base letter plus combining marks, which the regex
            // removes; đ and Đ have no decomposition and are mapped by hand. "Đà Nẵng" becomes "da
            // nang".
            string text = c.Normalize(NormalizationForm.FormD);
            Regex regex = new Regex("\\p{IsCombiningDiacriticalMarks}+");
            string result = regex.Replace(text, string.Empty).Replace('đ', 'd').Replace('Đ', 'D').ToLower();
            return result;
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs c)
        {
            base.OnRowPostPaint(c);
            if (!this.Rows[c.RowIndex].Selected)
            {
                return;
            }
            Rectangle rowDisplayRectangle = base.GetRowDisplayRectangle(c.RowIndex, false);
            // The outline starts 2 pixels left of the row and is 1 pixel shorter, drawn by
            // LookupDropDownControl.RAOJ52VNur4 with 2 and a 1-pixel pen.
            Rectangle rect = new Rectangle(rowDisplayRectangle.X - 2, rowDisplayRectangle.Y, this.contentWidth, rowDisplayRectangle.Height - 1);
            using (Pen pen = new Pen(Color.FromArgb(236, 200, 86), 1f))
            {
                LookupDropDownControl.RAOJ52VNur4(c.Graphics, rect, 2, pen);
            }
        }

        public void LoadTable(DataTable c, bool e)
        {
            // Columns are built only for an empty grid, so later calls reuse the first table's
            // columns and only rebind data.
            if (this.Columns.Count == 0)
            {
                this.AutoGenerateColumns = false;
                foreach (DataColumn dataColumn in c.Columns)
                {
                    // ID and LOC are never shown, and with no OnDataSourceColumnCreating handler
                    // no column is created at all.
                    if (this.columnCreating == null || dataColumn.ColumnName == "ID" || dataColumn.ColumnName == "LOC")
                    {
                        continue;
                    }
                    ElleTix.Sys.ColumnCreatingArgs args = new ElleTix.Sys.ColumnCreatingArgs();
                    args.ColumnName = dataColumn.ColumnName;
                    this.columnCreating(args);
                    if (args.Cancel)
                    {
                        continue;
                    }
                    Type dataType = dataColumn.DataType;
                    FormattedTextColumn formattedTextColumn = new FormattedTextColumn();
                    formattedTextColumn.HeaderText = args.Caption;
                    formattedTextColumn.DataPropertyName = dataColumn.ColumnName;
                    formattedTextColumn.Name = dataColumn.ColumnName;
                    formattedTextColumn.fmYYQU8JAR = Q3UpHoZhmPl3I41695.RgbIB5F0kGrtKje81q.Text;
                    // Decimal and int columns get Number with "n" plus GetDecimalPlaces, e.g. 2
                    // gives "n2"; a negative count falls back to "###,###.##".
                    if (dataType == typeof(decimal) || dataType == typeof(int))
                    {
                        formattedTextColumn.fmYYQU8JAR = Q3UpHoZhmPl3I41695.RgbIB5F0kGrtKje81q.Number;
                        int num = ElleTix.Sys.MiraRix.GetDecimalPlaces(dataColumn.ColumnName);
                        formattedTextColumn.FormatString = ((num >= 0) ? ("n" + num.ToString()) : "###,###.##");
                    }
                    // AllowSearch from the handler is stored in HighlightLinks, which
                    // BuildLocationValue reads to decide which text columns feed LOC.
                    formattedTextColumn.HighlightLinks = args.AllowSearch;
                    this.Columns.Add(formattedTextColumn);
                }
            }
            this.bindingSource = new BindingSource();
            // The BindingSource is bound by DataSet and DataMember, so a lone table is put into a
            // new DataSet under the name "data" first.
            if (c.DataSet == null)
            {
                DataSet dataSet = new DataSet();
                c.TableName = "data";
                c.Locale = CultureInfo.InvariantCulture;
                dataSet.Tables.Add(c);
            }
            // LOC is added and filled only once; a table that already has LOC keeps its values.
            // This runs after the columns exist, since BuildLocationValue reads them.
            if (c.Columns["LOC"] == null)
            {
                c.Columns.Add("LOC", typeof(string));
                foreach (DataRow row in c.Rows)
                {
                    this.BuildLocationValue(row);
                }
            }
            this.bindingSource.DataSource = c.DataSet;
            this.bindingSource.DataMember = c.TableName;
            base.DataSource = this.bindingSource;
        }

        /// <summary>
        /// Joins, with tabs, the plain-text values of each Text column whose HighlightLinks is set,
        /// and writes them to the row's LOC; it can be called again to refresh a changed row.
        /// </summary>
        internal void BuildLocationValue(DataRow c)
        {
            string value = "";
            if (!this.autoSelectRows)
            {
                foreach (FormattedTextColumn column in this.Columns)
                {
                    if (column.fmYYQU8JAR != Q3UpHoZhmPl3I41695.RgbIB5F0kGrtKje81q.Text || !column.HighlightLinks)
                    {
                        continue;
                    }
                    if (value.Length > 0)
                    {
                        value += "\t";
                    }
                    value += SearchableGridView.ToPlainText(c[column.DataPropertyName].ToString());
                }
            }
            else
            {
                foreach (FormattedTextColumn column2 in this.Columns)
                {
                    if (column2.fmYYQU8JAR != Q3UpHoZhmPl3I41695.RgbIB5F0kGrtKje81q.Text || !column2.HighlightLinks)
                    {
                        continue;
                    }
                    if (value.Length > 0)
                    {
                        value += "\t";
                    }
                    // NAME is searched directly by the AutoSelectRows filter, so its value is kept
                    // out of LOC.
                    if (column2.DataPropertyName == "NAME")
                    {
                        continue;
                    }
                    value += SearchableGridView.ToPlainText(c[column2.DataPropertyName].ToString());
                }
            }
            c["LOC"] = value;
        }

        public event ElleTix.Sys.OnColumnCreatingHandler OnDataSourceColumnCreating
        {
            // Synchronized accessors lock on the instance while the handler list is combined or
            // removed, here and in the two events below.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.columnCreating = (ElleTix.Sys.OnColumnCreatingHandler)Delegate.Combine(this.columnCreating, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                this.columnCreating = (ElleTix.Sys.OnColumnCreatingHandler)Delegate.Remove(this.columnCreating, value);
            }
        }

        public event EventHandler OnDataSourceColumnLoaded
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.columnLoaded = (EventHandler)Delegate.Combine(this.columnLoaded, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                this.columnLoaded = (EventHandler)Delegate.Remove(this.columnLoaded, value);
            }
        }

        /// <summary>
        /// Handlers receive the minimum width by ref during AdjustSize and may raise it.
        /// </summary>
        public event SearchableGridView.MinWidthHandler OnColumnAutoWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.columnAutoWidth = (SearchableGridView.MinWidthHandler)Delegate.Combine(this.columnAutoWidth, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                this.columnAutoWidth = (SearchableGridView.MinWidthHandler)Delegate.Remove(this.columnAutoWidth, value);
            }
        }
    }
}
