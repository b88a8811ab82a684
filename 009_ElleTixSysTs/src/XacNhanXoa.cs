using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Delete confirmation of the touch grids: btnOK deletes for good (DialogResult.OK), btnYes
	/// moves the record to the recycle bin (DialogResult.Yes), btnCancel keeps it.
	/// </summary>
	public class XacNhanXoa : Form
	{
		private TSLabel lblHeader;
		private TSLabel lblMessage;
		/// <summary>
		/// Public so callers can relabel or hide the keys. OK means delete for good, Yes means move
		/// to the recycle bin, Cancel means keep.
		/// </summary>
		public TSButton btnOK;
		public TSButton btnYes;
		public TSButton btnCancel;

		public XacNhanXoa()
		{
			InitializeComponent();
		}

		private TSButton CreateButton(string text, Color backColor, DialogResult result, int left)
		{
			TSButton btn = new TSButton();
			btn.BackColor = backColor;
			btn.ForeColor = Color.White;
			btn.HotColor = Color.FromArgb(192, 64, 0);
			btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			// The key closes the modal dialog with this result.
			btn.DialogResult = result;
			btn.Location = new Point(left, 150);
			btn.Size = new Size(180, 56);
			btn.Text = text;
			this.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.lblMessage = new TSLabel();
			this.SuspendLayout();
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Location = new Point(4, 4);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(552, 44);
			this.lblHeader.Text = "XÁC NHẬN XÓA";
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.lblMessage.BackColor = Color.FromArgb(84, 135, 162);
			this.lblMessage.Location = new Point(4, 54);
			this.lblMessage.Round = true;
			this.lblMessage.Size = new Size(552, 90);
			this.lblMessage.Text = "Bạn muốn xóa hẳn dữ liệu đang chọn khỏi hệ thống hay chuyển tới thùng rác?";
			this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblMessage);
			this.btnOK = CreateButton("XÓA VĨNH VIỄN", Color.Maroon, DialogResult.OK, 4);
			this.btnYes = CreateButton("CHUYỂN TỚI THÙNG RÁC", Color.FromArgb(64, 0, 64), DialogResult.Yes, 190);
			this.btnCancel = CreateButton("HỦY BỎ", Color.FromArgb(0, 64, 0), DialogResult.Cancel, 376);
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(560, 210);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "XacNhanXoa";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "XacNhanXoa";
			this.ResumeLayout(false);
		}
	}
}
