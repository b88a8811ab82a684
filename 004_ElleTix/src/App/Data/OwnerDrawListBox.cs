/*
 * Paints a ListBox by hand. With UserPaint set, OnPaint fills the invalidated area with the back
 * colour, then raises OnDrawItem for each item that overlaps that area, passing whether the item
 * is selected, so DrawItem handlers do the actual item drawing. The constructor must set the
 * styles and OwnerDrawFixed mode for this path to run. Each static helper casts its object
 * arguments and makes one Control, ListBox, Graphics or Region call.
 */
namespace App.Data
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class OwnerDrawListBox : ListBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OwnerDrawListBox()
        {
            InitializeEnvironment();
            a3O3qWpG7O4LtItIqKiF(this);
            // UserPaint makes Windows Forms route painting through OnPaint below instead of the
            // native list drawing. ResizeRedraw repaints the whole control on resize.
            // OptimizedDoubleBuffer draws off-screen first, which cuts flicker.
            SetControlStyle(this, ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // With OwnerDrawFixed every row shares ItemHeight, so GetItemRectangle returns evenly
            // stacked rows.
            SetDrawMode(this, DrawMode.OwnerDrawFixed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs paintArgs)
        {
            // The region starts as the clip rectangle only, so the fill touches just the
            // invalidated part and not the whole control.
            Region region = new Region(GetClipRectangle(paintArgs));
            FillRegionWithBrush(GetGraphics(paintArgs), new SolidBrush(GetBackColor(this)), region);
            // With no items, only the background fill and base.OnPaint run.
            if (GetItemCount(GetItems(this)) > 0)
            {
                // The count is re-read on every pass, so the loop bound follows the Items
                // collection as it is at each check.
                for (int index = 0; index < GetItemCount(GetItems(this)); index++)
                {
                    Rectangle bounds = GetItemBounds(this, index);
                    Rectangle clip = GetClipRectangle(paintArgs);
                    // Items outside the clip are skipped. For example, if only rows 3 to 5 were
                    // invalidated, handlers are raised for those rows alone.
                    if (!clip.IntersectsWith(bounds))
                        continue;

                    bool selected;
                    // SelectionMode.None reaches the default case, so no item is ever drawn as
                    // selected in that mode.
                    switch (GetSelectionMode(this))
                    {
                        case SelectionMode.One:
                            // SelectedIndex is -1 when nothing is selected, which never equals a
                            // loop index.
                            selected = GetSelectedIndex(this) == index;
                            break;
                        case SelectionMode.MultiSimple:
                        case SelectionMode.MultiExtended:
                            selected = ContainsSelectedIndex(GetSelectedIndices(this), index);
                            break;
                        default:
                            selected = false;
                            break;
                    }

                    // The state passed is only Selected or Default. Handlers get the control's own
                    // font and colours and must choose any highlight colours themselves.
                    RaiseDrawItem(this, new DrawItemEventArgs((Graphics)GetGraphics(paintArgs), (Font)GetFont(this), bounds, index,
                        selected ? DrawItemState.Selected : DrawItemState.Default, GetForeColor(this), GetBackColor(this)));
                    ExcludeRectangle(region, bounds);
                }
            }
            // The base call raises the Paint event for any subscribers after the items are drawn.
            base.OnPaint(paintArgs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            Bootstrap.Bootstrapper.R7vDEuovImyqo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlStyle(object control, ControlStyles styles, bool value) => ((OwnerDrawListBox)control).SetStyle(styles, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawMode(object control, DrawMode mode) => ((ListBox)control).DrawMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetClipRectangle(object paintArgs) => ((PaintEventArgs)paintArgs).ClipRectangle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGraphics(object paintArgs) => ((PaintEventArgs)paintArgs).Graphics;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBackColor(object control) => ((Control)control).BackColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRegionWithBrush(object graphics, object brush, object region) => ((Graphics)graphics).FillRegion((Brush)brush, (Region)region);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object control) => ((ListBox)control).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items) => ((ListBox.ObjectCollection)items).Count;

        /// <summary>
        /// GetItemRectangle expects an index below Items.Count, which the paint loop keeps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetItemBounds(object control, int index) => ((ListBox)control).GetItemRectangle(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SelectionMode GetSelectionMode(object control) => ((ListBox)control).SelectionMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object control) => ((ListControl)control).SelectedIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedIndices(object control) => ((ListBox)control).SelectedIndices;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsSelectedIndex(object indices, int index) => ((ListBox.SelectedIndexCollection)indices).Contains(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFont(object control) => ((Control)control).Font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetForeColor(object control) => ((Control)control).ForeColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseDrawItem(object control, object drawArgs) => ((OwnerDrawListBox)control).OnDrawItem((DrawItemEventArgs)drawArgs);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeRectangle(object region, Rectangle rectangle) => ((Region)region).Complement(rectangle);
    }
}
