using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
    /// <summary>
    /// Touch grid (written from its callers in 004, 009 and 011): the rows of DataSource shown a page at a time as
    /// RowCount x ColumnCount tiles (TSGridCell, or the control OnCustomCreateRow makes), with a strip on the right
    /// that turns the pages when there are more rows than tiles. A tap selects the row and raises OnTsGridItemClicked.
    /// </summary>
    public class TSGrid : Control, ISupportInitialize
    {
        public delegate void LoadRowHandler(object sender, DataRow r, object ItemRow, int RowIndex, int ColIndex);
        public delegate Control CustomCreateRowHandler();

        public event OnTsGridItemClickedHandler OnTsGridItemClicked;
        /// <summary>Raised for each tile made, so a custom row control can take its data.</summary>
        public event LoadRowHandler OnLoadRow;
        /// <summary>Makes the control of a tile in place of a TSGridCell.</summary>
        public event CustomCreateRowHandler OnCustomCreateRow;
        public event OnCustomDrawCellHandler OnCustomDrawCell;

        const int Pad = 5;
        const int Gap = 4;

        readonly List<TSGridColumn> columns = new List<TSGridColumn>();
        internal List<TSGridColumn> lstLeft = new List<TSGridColumn>();
        internal List<TSGridColumn> lstRight = new List<TSGridColumn>();
        DataTable dataSource;
        List<DataRow> shown = new List<DataRow>();
        DataRow selectedRow;
        Control hotCell;
        TSLabel scroll;
        int page;
        int rowCount = 4;
        int columnCount = 1;
        bool columnMode;
        bool initializing;
        bool round;
        string filter = "";
        Font cellFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        Color cellTextColor = Color.White;
        Color cellBackColor = Color.FromArgb(0, 64, 64);
        Color borderColor = Color.White;
        Color parentColor = Color.Transparent;
        Color scrollColor = Color.FromArgb(9, 52, 66);

        public TSGrid()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<TSGridColumn> Columns
        {
            get { return columns; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // New data drops the selection and goes back to the first page.
                selectedRow = null;
                page = 0;
                Rebuild();
            }
        }

        public Font CellFont { get { return cellFont; } set { cellFont = value; Rebuild(); } }
        /// <summary>
        /// Invalidate(true) repaints the tiles too; a new CellFont needs new tiles instead.
        /// </summary>
        public Color CellTextColor { get { return cellTextColor; } set { cellTextColor = value; Invalidate(true); } }
        public Color CellBackColor { get { return cellBackColor; } set { cellBackColor = value; Invalidate(true); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        /// <summary>Colour outside the rounded corners; Transparent means the parent's BackColor.</summary>
        public Color ParentColor { get { return parentColor; } set { parentColor = value; Invalidate(); } }
        public Color ScrollColor
        {
            get { return scrollColor; }
            set { scrollColor = value; if (scroll != null) scroll.BackColor = value; }
        }
        [DefaultValue(false)]
        public bool Round { get { return round; } set { round = value; Invalidate(); } }

        /// <summary>Tiles a page has from top to bottom.</summary>
        [DefaultValue(4)]
        public int RowCount { get { return rowCount; } set { rowCount = Math.Max(1, value); Rebuild(); } }

        /// <summary>Tiles a page has from left to right.</summary>
        [DefaultValue(1)]
        public int ColumnCount { get { return columnCount; } set { columnCount = Math.Max(1, value); Rebuild(); } }

        /// <summary>True fills a page column by column, false row by row.</summary>
        [DefaultValue(false)]
        public bool ColumnMode { get { return columnMode; } set { columnMode = value; Rebuild(); } }

        /// <summary>The tapped tile stays highlighted as the selection.</summary>
        [DefaultValue(true)]
        public bool HotMode { get; set; } = true;

        /// <summary>Puts the column captions before the values on the tiles.</summary>
        [DefaultValue(true)]
        public bool ShowCaption { get; set; } = true;

        [DefaultValue(false)]
        public bool ShowConfig { get; set; }

        [DefaultValue(false)]
        public bool ShowKeyboard { get; set; }

        [DefaultValue(false)]
        public bool FilterAutoVisible { get; set; }

        public string GUID { get; set; } = "";

        /// <summary>Shows only the rows whose texts (without Vietnamese accents, any case) contain this.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Filter
        {
            get { return filter; }
            // A new filter can shrink the rows, so the view restarts on the first page.
            set { filter = value ?? ""; page = 0; Rebuild(); }
        }

        /// <summary>Height of one tile.</summary>
        [Browsable(false)]
        public int ItemHeight
        {
            // For example a Height of 410 and four rows: (410 - 10 - 12) / 4 = 97 pixels per tile.
            get { return Math.Max(1, (Height - 2 * Pad - (rowCount - 1) * Gap) / rowCount); }
        }

        [Browsable(false)]
        public int TotalRows
        {
            get { return dataSource == null ? 0 : dataSource.Rows.Count; }
        }

        [Browsable(false)]
        public DataRow SelectedRow
        {
            get { return selectedRow; }
        }

        [Browsable(false)]
        public string SelectedID
        {
            get
            {
                // A detached row, or a table without an ID column, gives "" rather than an error.
                if (selectedRow == null || selectedRow.RowState == DataRowState.Detached || selectedRow.Table.Columns["ID"] == null)
                    return "";
                return ConvertTo.String(selectedRow["ID"]);
            }
        }

        /// <summary>Index of the selected row in DataSource.Rows, -1 when none.</summary>
        public int GetSelectedRowIndex()
        {
            return selectedRow == null || dataSource == null ? -1 : dataSource.Rows.IndexOf(selectedRow);
        }

        /// <summary>Selects the row with this ID (none when it is not shown) and turns to its page.</summary>
        public void SetHotButtonByID(string ID)
        {
            selectedRow = null;
            for (int i = 0; i < shown.Count; i++)
            {
                if (shown[i].Table.Columns["ID"] != null && ConvertTo.String(shown[i]["ID"]) == ID)
                {
                    selectedRow = shown[i];
                    // Index in the filtered rows, not in DataSource; with 4 tiles a page, i = 9 is
                    // page 2.
                    page = i / (rowCount * columnCount);
                    break;
                }
            }
            Rebuild();
        }

        /// <summary>Fills the row's _FILTERCOLUMN with the text Filter searches.</summary>
        public void UpdateLoc(DataRow r)
        {
            r["_FILTERCOLUMN"] = GetLoc(r);
        }

        string GetLoc(DataRow r)
        {
            string s = "";
            foreach (TSGridColumn c in columns)
                if (c.Visible && c.DataField.Length > 0 && r.Table.Columns[c.DataField] != null)
                    s += ConvertTo.String(r[c.DataField]) + " ";
            // Joined with spaces, accents removed and lower-cased, so Matches compares the filter
            // in the same form.
            return DbUtils.LoaiBoDauTiengViet(s).ToLower();
        }

        bool Matches(DataRow r)
        {
            if (filter.Length == 0)
                return true;
            // Uses _FILTERCOLUMN when the table has it (see UpdateLoc); otherwise the text is
            // built again on every Rebuild.
            string loc = r.Table.Columns["_FILTERCOLUMN"] != null ? ConvertTo.String(r["_FILTERCOLUMN"]) : GetLoc(r);
            return loc.Contains(DbUtils.LoaiBoDauTiengViet(filter).ToLower());
        }

        internal void RaiseCustomCellPainting(CustomCellPaintArgs e)
        {
            if (OnCustomDrawCell != null)
                OnCustomDrawCell(e);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Rebuild();
        }

        /// <summary>Makes the tiles of the current page again.</summary>
        void Rebuild()
        {
            // Between BeginInit and EndInit nothing is built; EndInit builds once with every
            // property set.
            if (initializing)
                return;
            SuspendLayout();
            // From a copy: under Mono, removing a tile can take another with it.
            Control[] old = new Control[Controls.Count];
            Controls.CopyTo(old, 0);
            for (int i = old.Length - 1; i >= 0; i--)
            {
                Control c = old[i];
                // The page strip is kept and reused; every tile is disposed and made again.
                if (c == scroll)
                    continue;
                Controls.Remove(c);
                c.Dispose();
            }
            // The hot tile was just disposed.
            hotCell = null;
            lstLeft = new List<TSGridColumn>();
            lstRight = new List<TSGridColumn>();
            foreach (TSGridColumn c in columns)
                if (c.Visible)
                    (c.IsRight ? lstRight : lstLeft).Add(c);

            shown = new List<DataRow>();
            if (dataSource != null)
                foreach (DataRow r in dataSource.Rows)
                    if (r.RowState != DataRowState.Deleted && Matches(r))
                        shown.Add(r);

            int perPage = rowCount * columnCount;
            // Rounds up and is never below 1: 9 rows at 4 a page give 3 pages, and no rows still
            // give one page.
            int pages = Math.Max(1, (shown.Count + perPage - 1) / perPage);
            // Brings the page back into range when a filter or a smaller DataSource leaves fewer
            // pages.
            page = Math.Min(page, pages - 1);
            int h = ItemHeight;
            // Room for the 36-pixel strip and a gap is kept only when there is more than one page.
            int areaW = Width - 2 * Pad - (pages > 1 ? 36 + Gap : 0);
            // For example a Width of 400 on one page with 2 columns: areaW = 390, w = (390 - 4) /
            // 2 = 193.
            int w = Math.Max(1, (areaW - (columnCount - 1) * Gap) / columnCount);
            if (pages > 1)
            {
                if (scroll == null)
                {
                    scroll = new TSLabel();
                    scroll.Round = true;
                    scroll.Border = true;
                    scroll.Width = 36;
                    scroll.BackColor = scrollColor;
                    // e.Y is relative to the strip, so the strip's Top is added to get the grid's
                    // height.
                    scroll.MouseDown += delegate(object s, MouseEventArgs e) { TurnPage(scroll.Top + e.Y); };
                    Controls.Add(scroll);
                }
                // Each page owns an equal share of the height; the strip sits in the share of the
                // current page.
                int barH = (Height - 2 * Pad) / pages;
                scroll.Bounds = new Rectangle(Width - Pad - 36, Pad + page * barH, 36, Math.Max(1, barH));
                scroll.Visible = true;
            }
            else if (scroll != null)
            {
                scroll.Visible = false;
            }

            for (int k = 0; k < perPage && page * perPage + k < shown.Count; k++)
            {
                DataRow r = shown[page * perPage + k];
                // With 4 rows and 2 columns, k = 5 is row 1, column 1 in column mode and row 2,
                // column 1 otherwise.
                int row = columnMode ? k % rowCount : k / columnCount;
                int col = columnMode ? k / rowCount : k % columnCount;
                Control cell = OnCustomCreateRow != null ? OnCustomCreateRow() : new TSGridCell(this);
                cell.Bounds = new Rectangle(Pad + col * (w + Gap), Pad + row * (h + Gap), w, h);
                cell.Tag = r;
                if (cell is TSGridCell)
                    ((TSGridCell)cell).SetData(r);
                cell.Click += new EventHandler(cell_Click);
                Controls.Add(cell);
                if (OnLoadRow != null)
                    OnLoadRow(this, r, cell, dataSource.Rows.IndexOf(r), col);
                // The tiles are new, so the selection's highlight is set again.
                if (r == selectedRow && HotMode)
                    SetHot(cell);
            }
            ResumeLayout();
            Invalidate();
        }

        void SetHot(Control cell)
        {
            if (hotCell is IHotable)
                ((IHotable)hotCell).SetHot(false);
            if (hotCell != null)
                hotCell.Invalidate();
            hotCell = cell;
            if (cell is IHotable)
                ((IHotable)cell).SetHot(true);
            cell.Invalidate();
        }

        void cell_Click(object sender, EventArgs e)
        {
            Control cell = (Control)sender;
            selectedRow = (DataRow)cell.Tag;
            if (HotMode)
                SetHot(cell);
            if (OnTsGridItemClicked != null)
                OnTsGridItemClicked(selectedRow, cell);
        }

        /// <summary>A tap at height y of the strip's column turns to the page shown there.</summary>
        void TurnPage(int y)
        {
            int perPage = rowCount * columnCount;
            int pages = Math.Max(1, (shown.Count + perPage - 1) / perPage);
            // For example Height 410 and 4 pages give 100 pixels a page; y = 255 turns to page
            // (255 - 5) / 100 = 2. The result is clamped to the pages there are.
            int p = Math.Max(0, Math.Min(pages - 1, (y - Pad) / Math.Max(1, (Height - 2 * Pad) / pages)));
            if (p != page)
            {
                page = p;
                Rebuild();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A tap anywhere in the strip's column, above or below the strip, turns the page as
            // well.
            if (scroll != null && scroll.Visible && e.X >= scroll.Left)
                TurnPage(e.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Fills the corners outside the rounded border; with no parent, Transparent is used as
            // it is.
            Color outside = parentColor != Color.Transparent || Parent == null ? parentColor : Parent.BackColor;
            using (Brush b = new SolidBrush(outside))
                e.Graphics.FillRectangle(b, ClientRectangle);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(BackColor))
            using (Pen p = new Pen(borderColor))
            {
                if (round)
                {
                    TSButtonRenderer.FillRounded(e.Graphics, b, 0, 0, Width - 1, Height - 1, 10);
                    TSButtonRenderer.RoundRectangle(e.Graphics, p, 0, 0, Width - 1, Height - 1, 10);
                }
                else
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
