/*
 * Paints the list box itself. The constructor enables user painting with resize redraw, double
 * buffering and fixed-height owner draw. OnPaint fills the invalidated area with the back colour.
 * It then raises the DrawItem path for each item whose rectangle meets that area, flagged Selected
 * when the current selection mode marks that item as chosen.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OwnerDrawControls
{
	internal partial class OwnerDrawListBox : ListBox
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OwnerDrawListBox()
		{
			InitializeBaseControl(this);
			// ResizeRedraw repaints the whole control after a resize. Double buffering keeps the
			// background fill and the item drawing from showing separately on screen.
			SetStyle((ControlStyles.UserPaint | ControlStyles.ResizeRedraw) | ControlStyles.OptimizedDoubleBuffer, true);
			base.DrawMode = DrawMode.OwnerDrawFixed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs pe)
		{
			Region region = new Region(pe.ClipRectangle);
			pe.Graphics.FillRegion(new SolidBrush(this.BackColor), region);
			if (base.Items.Count > 0)
			{
				for (int i = 0; i < base.Items.Count; i++)
				{
					Rectangle itemRectangle = base.GetItemRectangle(i);
					// Items outside the clip rectangle are skipped, so a partial invalidation
					// redraws only the rows it touches.
					if (pe.ClipRectangle.IntersectsWith(itemRectangle))
					{
						// In One mode only SelectedIndex counts, while the two multi modes check
						// SelectedIndices. With SelectionMode.None every item is drawn with the
						// Default state.
						if (!((base.SelectionMode == SelectionMode.One && base.SelectedIndex == i) || ((base.SelectionMode == SelectionMode.MultiSimple || base.SelectionMode == SelectionMode.MultiExtended) && base.SelectedIndices.Contains(i))))
						{
							base.OnDrawItem(new DrawItemEventArgs(pe.Graphics, this.Font, itemRectangle, i, DrawItemState.Default, this.ForeColor, this.BackColor));
						}
						else
						{
							base.OnDrawItem(new DrawItemEventArgs(pe.Graphics, this.Font, itemRectangle, i, DrawItemState.Selected, this.ForeColor, this.BackColor));
						}
						region.Complement(itemRectangle);
					}
				}
			}
			base.OnPaint(pe);
		}
	}
}
