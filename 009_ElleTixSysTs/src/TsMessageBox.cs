using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch message box of TsMsg: a header, the message with its icon (IconIndex, one of the ID_
	/// values) and the OK and Cancel keys, which close it with their dialog results.
	/// </summary>
	public class TsMessageBox : Form
	{
		/// <summary>
		/// Instance fields, not constants, so they can be read only from an instance; IconIndex
		/// takes one of these four values.
		/// </summary>
		public readonly int ID_INFO = 0;
		public readonly int ID_WARNING = 1;
		public readonly int ID_ERROR = 2;
		public readonly int ID_QUESTION = 3;
		public TSLabel lblHeader;
		public TSLabel lblMessage;
		public TSButton btnOK;
		public TSButton btnCancel;
		private PictureBox ptIcon;
		private int iconIndex;

		public TsMessageBox()
		{
			InitializeComponent();
			IconIndex = ID_INFO;
		}

		public int IconIndex
		{
			get { return iconIndex; }
			set
			{
				iconIndex = value;
				// Any other value, out of range ones included, shows the information icon.
				Icon icon = value == ID_WARNING ? SystemIcons.Warning : value == ID_ERROR ? SystemIcons.Error : value == ID_QUESTION ? SystemIcons.Question : SystemIcons.Information;
				ptIcon.Image = icon.ToBitmap();
			}
		}

		private TSButton CreateButton(string text, DialogResult result, int left)
		{
			TSButton btn = new TSButton();
			btn.BackColor = result == DialogResult.OK ? Color.FromArgb(0, 64, 0) : Color.Maroon;
			btn.ForeColor = Color.White;
			btn.HotColor = Color.FromArgb(192, 64, 0);
			btn.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			// The button's DialogResult closes the modal box with that result; no click handler is
			// needed.
			btn.DialogResult = result;
			btn.Location = new Point(left, 196);
			btn.Size = new Size(150, 50);
			btn.Text = text;
			this.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.lblMessage = new TSLabel();
			this.ptIcon = new PictureBox();
			this.SuspendLayout();
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Location = new Point(4, 4);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(492, 44);
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.ptIcon.BackColor = Color.Transparent;
			this.ptIcon.Location = new Point(12, 106);
			this.ptIcon.Size = new Size(32, 32);
			this.lblMessage.BackColor = Color.FromArgb(84, 135, 162);
			this.lblMessage.Location = new Point(56, 54);
			this.lblMessage.Round = true;
			this.lblMessage.Size = new Size(440, 136);
			this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
			this.Controls.Add(this.ptIcon);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblMessage);
			this.btnOK = CreateButton("ĐỒNG Ý", DialogResult.OK, 190);
			this.btnCancel = CreateButton("HỦY BỎ", DialogResult.Cancel, 346);
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(500, 250);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "TsMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "TsMessageBox";
			this.ResumeLayout(false);
		}
	}
}
