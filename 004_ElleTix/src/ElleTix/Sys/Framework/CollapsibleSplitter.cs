using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Framework
{
    /// <summary>
    /// A splitter that hides and shows ControlToHide when it is clicked (a drag still resizes). With
    /// ExpandParentForm the form grows or shrinks by the hidden control's size.
    /// </summary>
    public class CollapsibleSplitter : Splitter
    {
        private Control controlToHide;
        private bool moved;
        private SplitterState state = SplitterState.Expanded;

        /// <summary>The forms give it a transparent background (the panel shows through).</summary>
        public CollapsibleSplitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int AnimationDelay { get; set; } = 20;
        public int AnimationStep { get; set; } = 20;
        public bool UseAnimations { get; set; }
        public bool ExpandParentForm { get; set; }
        public Border3DStyle BorderStyle3D { get; set; } = Border3DStyle.Flat;
        public VisualStyles VisualStyle { get; set; } = VisualStyles.Mozilla;

        public Control ControlToHide
        {
            get { return controlToHide; }
            set { controlToHide = value; }
        }

        public SplitterState SplitterState { get { return state; } }
        public bool IsCollapsed { get { return state == SplitterState.Collapsed; } }

        /// <summary>Hides or shows ControlToHide.</summary>
        public void ToggleState()
        {
            if (controlToHide == null) return;
            // The direction comes from the control's own Visible flag, not from state, so a
            // control hidden by other code is shown again on the next toggle.
            bool collapse = controlToHide.Visible;
            Form f = FindForm();
            bool horizontal = Dock == DockStyle.Left || Dock == DockStyle.Right;
            // Read before Visible changes, while the size still belongs to the shown control. Left
            // or Right docking means the width counts; otherwise the height does.
            int size = horizontal ? controlToHide.Width : controlToHide.Height;
            controlToHide.Visible = !collapse;
            state = collapse ? SplitterState.Collapsed : SplitterState.Expanded;
            // The form is resized only in the Normal window state, so a maximized or minimized
            // form keeps its bounds. For example, hiding a 200 px control makes an 800 px form 600
            // px, and showing it again makes it 800 px.
            if (ExpandParentForm && f != null && f.WindowState == FormWindowState.Normal)
            {
                if (horizontal) f.Width += collapse ? -size : size;
                else f.Height += collapse ? -size : size;
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Cleared on every press, so only a drag made during this press stops the toggle.
            moved = false;
            // While collapsed the base handler is skipped, so no drag can start, but the click
            // still reaches OnClick and expands the control.
            if (!IsCollapsed) base.OnMouseDown(e);
        }
        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            // A finished drag marks the press as a move, so the click that follows resizes without
            // also collapsing.
            moved = true;
            base.OnSplitterMoved(sevent);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!moved) ToggleState();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            ControlPaint.DrawBorder3D(e.Graphics, r, BorderStyle3D);
            bool horizontal = Dock == DockStyle.Left || Dock == DockStyle.Right;
            // Five 2×2 grip dots 4 px apart, centred, at offsets −8, −4, 0, 4 and 8 along the
            // splitter.
            Point c = new Point(r.Width / 2, r.Height / 2);
            for (int i = -2; i <= 2; i++)
            {
                Point p = horizontal ? new Point(c.X, c.Y + i * 4) : new Point(c.X + i * 4, c.Y);
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, p.X - 1, p.Y - 1, 2, 2);
            }
        }
    }
}
