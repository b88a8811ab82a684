/*
 * Draws one grid tile, bound to a DataRow, as a double-buffered control. The background starts as
 * the grid's CellBackColor. A MAUSAC value in the row replaces it, and the hot state replaces
 * both. TSButtonRenderer paints the base tile first. The grid is then offered the tile through
 * RaiseCustomCellPainting, and if that is not handled, DrawCell stacks the grid's lstLeft columns
 * on the left and its lstRight columns in a right-hand band. With no row bound through SetData,
 * header texts are shown. Without a grid, only the base tile is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ElleTix.Utils;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ElleTix.Sys.Ts {
	public class TSGridCell : Control, IHotable {
		private TSGrid grid;
		private bool hot = false;
		private DataRow r = null;

		public TSGridCell(TSGrid grid) {
			this.grid = grid;
			DoubleBuffered = true;
		}

		public TSGridCell() {
			DoubleBuffered = true;
		}

		internal TSGrid Grid {
			get {
				return grid;
			}
			set {
				grid = value;
			}
		}
		public void SetHot(bool value) {
			hot = value;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			// A tile the grid has just taken away may still get a queued paint (Mono).
			if (Parent == null) return;
			var c = grid == null ? Color.FromArgb(0, 64, 64) : grid.CellBackColor;
			// Tables without a MAUSAC column, or rows holding DBNull in it, keep the grid colour.
			// The value is read as an int and passed to Color.FromArgb, so its top byte is the
			// alpha.
			if (r != null && r.Table.Columns["MAUSAC"] != null && r["MAUSAC"] != System.DBNull.Value) {
				c = Color.FromArgb(ConvertTo.Int(r["MAUSAC"]));
			}
			// Applied after the row colour, so the hot state always wins.
			if (hot) c = Color.FromArgb(192, 64, 0);
			var p = Parent.BackColor;
			e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			TSButtonRenderer.Paint(e.Graphics,
				e.ClipRectangle,
				this.ClientRectangle,
				"",
				p,
				c,
				grid == null ? Color.White : grid.CellTextColor,
				grid == null ? Font : grid.CellFont,
				null,
				null,
				true, true, ContentAlignment.MiddleCenter,
				ContentAlignment.MiddleCenter, false, true, true, false, Color.White, this, null
				);
			// Without a grid there are no column lists or custom painting, so the base tile is all
			// that is drawn.
			if (grid == null) return;
			var arg = new CustomCellPaintArgs(this, e.Graphics, r);
			grid.RaiseCustomCellPainting(arg);
			if (!arg.Handled) {
				DrawCell(e);
			}
		}
		/// <summary>
		/// The right band's width w is the widest right-hand text, capped at half the width minus
		/// 10, plus 20. For example, with Width 200 and a widest text of 120, the cap gives 90, so
		/// w is 110. The left texts then get Width - w - 10 starting at x = 10.
		/// </summary>
		private void DrawCell(PaintEventArgs e) {
			//left
			int w = 0;
			if (grid.lstRight.Count > 0) {
				foreach (TSGridColumn cel in grid.lstRight) {
					var col = cel;
					string text = GetTextByCol(col, r);
					var tSize = e.Graphics.MeasureString(text, col.Font == null ? grid.CellFont : col.Font);
					w = Math.Max(w, (int)tSize.Width);
				}
				if (w > (this.Width / 2)-10) w = (this.Width / 2)-10;
				w += 20;
			}
			using (var f = new StringFormat()) {
				f.LineAlignment = StringAlignment.Center;
				f.Alignment = grid.lstRight.Count == 0 ? StringAlignment.Center : StringAlignment.Near;
				f.Trimming = StringTrimming.EllipsisCharacter;
				if (grid.lstLeft.Count > 0) {
					// Each column gets an equal horizontal strip, using integer division: a height
					// of 100 with 3 columns gives strips 33 high.
					var h = this.Height / grid.lstLeft.Count;
					for (int i = 0; i < grid.lstLeft.Count; i++) {
						var col = grid.lstLeft[i];
						string text = GetTextByCol(col, r);
						var rc = new Rectangle(10, i * h, this.Width - w-10, h);
						var font = col.Font == null ? grid.CellFont : col.Font;
						var tSize = e.Graphics.MeasureString(text, font, rc.Width);
						bool changeFont = tSize.Height > rc.Height;
						// Scales the font so the wrapped text fits its strip. A 12pt font
						// measuring 40 high in a 20-high strip becomes 12 × 20 × 1.1 / 40 = 6.6pt.
						// Only this temporary font is disposed afterwards, never the column or
						// grid font.
						if (changeFont) font = new Font(font.FontFamily, font.Size * rc.Height * 1.1f / tSize.Height);
						using (var br = new SolidBrush(col.ForeColor)) {
							e.Graphics.DrawString(text, font, br, rc, f);
						}
						if (changeFont) font.Dispose();
					}
				}
				//right
				f.Alignment = StringAlignment.Far;
				if (grid.lstRight.Count > 0) {
					var h = this.Height / grid.lstRight.Count;
					for (int i = 0; i < grid.lstRight.Count; i++) {
						var col = grid.lstRight[i];
						string text = GetTextByCol(col, r);
						var rc = new Rectangle(this.Width-w-10, i * h, w, h);
						var font = col.Font == null ? grid.CellFont : col.Font;
						using (var br = new SolidBrush(col.ForeColor)) {
							e.Graphics.DrawString(text, font, br, rc, f);
						}
					}
				}
			}
		}

		/// <summary>
		/// A null row yields the header itself, so an unbound tile previews its layout. A column
		/// with no DataField yields an empty string. With ShowCaption on, the text gets a caption
		/// prefix, preferring AlternateHeaderText. Number2 uses "###,###.##", so 1234.5 gives
		/// "1,234.5" and zero gives an empty string. Date3 falls back to dd/MM/yyyy when Format is
		/// empty.
		/// </summary>
		private string GetTextByCol(TSGridColumn col, DataRow r) {
			if (r == null) return col.HeaderText;
			if (col.DataField.Length == 0) return "";
			string cap = col.AlternateHeaderText != null && col.AlternateHeaderText.Length > 0 ? col.AlternateHeaderText : col.HeaderText;
			var str = grid.ShowCaption ? cap + (cap.Length > 0 ? ": " : "") : "";
			string text;
			if (col.ColumnType == GridColumnType.Number2) {
				string fo = "###,###.##";
				text = ElleTix.Utils.ConvertTo.Decimal(r[col.DataField]).ToString(fo);
			} else if (col.ColumnType == GridColumnType.Date3) {
				DateTime d = ConvertTo.Date(r[col.DataField]);
				text = d.ToString(col.Format.Length == 0 ? "dd/MM/yyyy" : col.Format);
			} else {
				text = r[col.DataField].ToString();
			}
			return str + text;
		}
		/// <summary>
		/// Stores the row only and does not invalidate, so the caller must trigger a repaint.
		/// </summary>
		internal void SetData(DataRow r) {
			this.r = r;
		}
	}
}
