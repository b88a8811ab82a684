/*
 * Paints a list box itself instead of leaving the drawing to the native control. Each paint fills
 * the invalidated area with the background color, then walks the items and raises DrawItem for
 * every item whose row overlaps that area, so DrawItem handlers do the per-item drawing. The
 * constructor turns on user painting, double buffering, resize redraw and fixed owner-draw mode
 * before any painting happens. Every step goes through small static helpers that take plain object
 * arguments and cast them, so passing an object of the wrong type throws InvalidCastException.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OwnerDrawControls;

internal partial class OwnerDrawListBox : ListBox
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public OwnerDrawListBox()
    {
        // UserPaint routes painting through OnPaint, ResizeRedraw repaints the whole control on
        // every resize, and OptimizedDoubleBuffer draws into an off-screen buffer first to avoid
        // flicker.
        SetControlStyle(this, ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, value: true);
        // OwnerDrawFixed gives every item the same height, which is what GetItemRectangle reports
        // for each row below.
        SetDrawMode(this, DrawMode.OwnerDrawFixed);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnPaint(PaintEventArgs e)
    {
        // The region starts as the clip rectangle and is filled whole, so any area not covered by
        // an item row, such as the space below the last item, shows the back color.
        Region region = new Region(GetClipRectangle(e));
        FillRegionWithBrush(GetGraphics(e), new SolidBrush(GetBackColor(this)), region);
        if (GetItemCount(FetchItems(this)) > 0)
        {
            // The item count is read again on every pass rather than cached.
            for (int index = 0; index < GetItemCount(FetchItems(this)); index++)
            {
                Rectangle bounds = ReadItemBounds(this, index);
                // Rows outside the invalidated rectangle are skipped, so a partial repaint raises
                // DrawItem only for the rows it touches.
                if (!GetClipRectangle(e).IntersectsWith(bounds))
                {
                    continue;
                }

                bool selected;
                // Single selection compares against SelectedIndex, the two multi modes look the
                // index up in SelectedIndices, and SelectionMode.None always yields false. For
                // example, in MultiExtended with indices 1 and 3 selected, index 3 is drawn
                // Selected and index 2 Default.
                if (GetSelectionMode(this) == SelectionMode.One && GetSelectedIndex(this) == index)
                {
                    selected = true;
                }
                else if (GetSelectionMode(this) == SelectionMode.MultiSimple && ContainsSelectedIndex(GetSelectedIndices(this), index))
                {
                    selected = true;
                }
                else if (GetSelectionMode(this) == SelectionMode.MultiExtended)
                {
                    selected = ContainsSelectedIndex(GetSelectedIndices(this), index);
                }
                else
                {
                    selected = false;
                }

                // Every item gets the control's own font and colors; only the Selected or Default
                // state differs between rows.
                RaiseDrawItem(this, new DrawItemEventArgs((Graphics)GetGraphics(e), (Font)GetFont(this), bounds, index, selected ? DrawItemState.Selected : DrawItemState.Default, GetForeColor(this), GetBackColor(this)));
                ComplementRegion(region, bounds);
            }
        }
        // The base call runs after the items are drawn, raising the Paint event so its handlers
        // draw on top of them.
        base.OnPaint(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlStyle(object control, ControlStyles styles, bool value)
    {
        ((OwnerDrawListBox)control).SetStyle(styles, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDrawMode(object listBox, DrawMode mode)
    {
        ((ListBox)listBox).DrawMode = mode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Rectangle GetClipRectangle(object args)
    {
        return ((PaintEventArgs)args).ClipRectangle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGraphics(object args)
    {
        return ((PaintEventArgs)args).Graphics;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetBackColor(object control)
    {
        return ((Control)control).BackColor;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void FillRegionWithBrush(object graphics, object brush, object region)
    {
        ((Graphics)graphics).FillRegion((Brush)brush, (Region)region);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object FetchItems(object listBox)
    {
        return ((ListBox)listBox).Items;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetItemCount(object items)
    {
        return ((ListBox.ObjectCollection)items).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Rectangle ReadItemBounds(object listBox, int index)
    {
        return ((ListBox)listBox).GetItemRectangle(index);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static SelectionMode GetSelectionMode(object listBox)
    {
        return ((ListBox)listBox).SelectionMode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetSelectedIndex(object listControl)
    {
        return ((ListControl)listControl).SelectedIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedIndices(object listBox)
    {
        return ((ListBox)listBox).SelectedIndices;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ContainsSelectedIndex(object indices, int index)
    {
        return ((ListBox.SelectedIndexCollection)indices).Contains(index);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFont(object control)
    {
        return ((Control)control).Font;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetForeColor(object control)
    {
        return ((Control)control).ForeColor;
    }

    /// <summary>
    /// The cast to this class is what allows calling the protected OnDrawItem, which raises
    /// DrawItem for subscribers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RaiseDrawItem(object listBox, object args)
    {
        ((OwnerDrawListBox)listBox).OnDrawItem((DrawItemEventArgs)args);
    }

    /// <summary>
    /// Region.Complement replaces the region with the part of rect that lies outside it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ComplementRegion(object region, Rectangle rect)
    {
        ((Region)region).Complement(rect);
    }
}
