using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Window of TreeGridMgTs's settings key (btnConfig, hidden in its designer): the code names
	/// no setting for it, so it holds only its header and the key that closes it.
	/// </summary>
	public class TreeGridMgTsConfig : Form
	{
		public TreeGridMgTsConfig()
		{
			TSLabel lblHeader = new TSLabel();
			lblHeader.BackColor = Color.Maroon;
			lblHeader.Location = new Point(4, 4);
			lblHeader.Round = true;
			lblHeader.Size = new Size(392, 44);
			lblHeader.Text = "CẤU HÌNH";
			lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			TSButton btnThoat = new TSButton();
			btnThoat.BackColor = Color.Maroon;
			btnThoat.DialogResult = DialogResult.Cancel;
			btnThoat.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			btnThoat.ForeColor = Color.White;
			btnThoat.Location = new Point(276, 56);
			btnThoat.Size = new Size(120, 45);
			btnThoat.Text = "THOÁT";
			Controls.Add(lblHeader);
			Controls.Add(btnThoat);
			BackColor = Color.FromArgb(11, 65, 85);
			ClientSize = new Size(400, 105);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "TreeGridMgTsConfig";
		}
	}
}
