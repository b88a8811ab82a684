/*
 * A label drawn as a bar filled with its BackColor, whose height is forced back to 1 on every
 * resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElleTix.Sys.Ts {
	public class TSLine : Label {
		protected override void OnResize(EventArgs e) {
			this.Height = 1;
		}
		protected override void OnPaint(PaintEventArgs e) {
			using (var br = new SolidBrush(this.BackColor)) {
				e.Graphics.FillRectangle(br, this.ClientRectangle);
			}
		}
	}
}
