/*
 * Paints one order-detail row as a control. SetData turns a data row into preformatted strings,
 * and OnPaint draws them over a background picked from hover, hot state and row parity. Mouse
 * enter and leave, and the public SetHot, force a repaint.
 */
using ElleTix.Sys.Ts;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace PrintService
{
    public class OrderLine : Control, IHotable
    {
        /// <summary>
        /// Display strings are built once in SetData so that OnPaint only lays text out.
        /// </summary>
        string itemName = "";
        string qty = "0";
        string amount = "0";
        string tileGiam = "";
        string donGia = "";
        string note = "";
        Font f;
        Font fGiam;
        Font fSoLuong;
        Font fGhiChu;
        Font fChild;
        /// <summary>
        /// Set by SetData when COMBOPARENTID is non-empty; changes the whole layout in OnPaint.
        /// </summary>
        bool isChild = false;
        int rowIndex = 0;
        bool mouseIn = false;
        bool hot = false;
        public OrderLine()
        {
            f = new Font(new FontFamily("Tahoma"), 12, FontStyle.Bold);
            fChild = new Font(new FontFamily("Tahoma"), 9, FontStyle.Bold);
            fGiam = new Font(new FontFamily("Tahoma"), 9, FontStyle.Regular);
            fSoLuong = new Font(new FontFamily("Tahoma"), 11, FontStyle.Bold);
            fGhiChu = new Font(new FontFamily("Tahoma"), 9, FontStyle.Bold);
            DoubleBuffered = true;
        }
        /// <summary>
        /// Numbers are formatted with the current culture; for example 1234.5 as quantity gives
        /// "1,234.5", and a discount rate of 10 gives "-10%", while a rate of 0 gives an empty
        /// string.
        /// </summary>
        internal void SetData(DataRow r, int RowIndex, int ColumnIndex)
        {
            TDONHANGCHITIETRow d = new TDONHANGCHITIETRow(r);
            note = d.NOTE;
            itemName = d.TENHANG;
            qty = d.SLXUATCHUAQUYDOI.ToString("#,#0.###");
            amount = d.THANHTIEN.ToString("#,#0.##");
            donGia = d.DONGIA.ToString("#,#0.##");
            tileGiam = d.TILEGIAMGIA == 0 ? "" : "-" + d.TILEGIAMGIA.ToString("#,#0.##") + "%";
            rowIndex = RowIndex;
            isChild = d.COMBOPARENTID.Length > 0;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIn = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIn = false;
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Hover wins over hot (yellow vs. white smoke); otherwise even rows are light cyan and
            // odd rows white.
            if (mouseIn || hot)
            {
                e.Graphics.FillRectangle(mouseIn ? Brushes.Yellow : Brushes.WhiteSmoke, ClientRectangle);
            }
            else if (rowIndex % 2 == 0)
            {
                e.Graphics.FillRectangle(Brushes.LightCyan, ClientRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
            }

            // The amount always takes the rightmost 100 pixels; for Width 300 that is x 200 to
            // 300, leaving 195 pixels for the left text.
            Rectangle rectR = new Rectangle(Width - 100, 0, 100, Height - 1);
            // Child rows with a zero amount format as exactly "0", so their amount is hidden.
            if (!isChild || (isChild && amount !="0"))
            {
                DrawString(Brushes.Maroon, isChild ? fChild : f, e.Graphics, amount, rectR, StringAlignment.Far);
            }

            if (isChild)
            {
                Rectangle rectL1 = new Rectangle(20, 0, Width - 100 - 5, Height - 1);
                DrawString(Brushes.Maroon, fChild, e.Graphics, "+" + qty+ " x " + itemName, rectL1, StringAlignment.Near);
            }
            else
            {
                // Parent rows split the height in two: the numbered name on top, and quantity,
                // price and note below.
                Rectangle rectL1 = new Rectangle(5, 0, Width - 100 - 5, Height / 2 - 1);
                // Display numbering is one-based, so row index 0 shows as "1.".
                DrawString(Brushes.Black, f, e.Graphics, (rowIndex + 1).ToString() + ". " + itemName, rectL1, StringAlignment.Near);

                Rectangle rectL2 = new Rectangle(20, Height / 2, Width - 100 - 20, Height / 2 - 1);
                // With a discount, the price is shown as "( 50-10%)" for a unit price of 50 and a
                // rate of 10.
                string s = qty + " x " + (tileGiam.Length == 0 ? donGia : "( " + donGia + tileGiam + ")");
                DrawString(Brushes.DarkGreen, fSoLuong, e.Graphics, s, rectL2, StringAlignment.Near);
                if (note.Length > 0)
                {
                    DrawString(Brushes.Gray, fGhiChu, e.Graphics, note, rectL2, StringAlignment.Far);
                }
            }
        }

        private void DrawString(Brush br, Font font, Graphics g, string val, Rectangle rectL, StringAlignment align)
        {
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = align;

            g.DrawString(val, font, br, rectL, sf);
        }

        public void SetHot(bool value)
        {
            hot = value;
            Invalidate();
        }
        /// <summary>
        /// The interface call only stores the flag and does not invalidate, so the row keeps its
        /// old look until something else repaints it.
        /// </summary>
        void IHotable.SetHot(bool value)
        {
            hot = value;
        }
    }
}
