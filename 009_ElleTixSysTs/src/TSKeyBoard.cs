using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// On-screen keyboard: rows of digit, letter and sign keys with Shift, Back, Space, OK and
	/// Cancel, laid out to fill the control. A key raises OnButtonPressed with its text ("Back" for
	/// the backspace key, " " for Space); OK and Cancel raise their own events.
	/// </summary>
	public class TSKeyBoard : UserControl
	{
		public delegate void OnButtonPressedHandler(string text);
		public event OnButtonPressedHandler OnButtonPressed;
		public event EventHandler OnOkButtonClicked;
		public event EventHandler OnCancelButtonClicked;

		private static readonly string[][] keys = {
			new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "Back" },
			new string[] { "q", "w", "e", "r", "t", "y", "u", "i", "o", "p", "-" },
			new string[] { "a", "s", "d", "f", "g", "h", "j", "k", "l", ";", "=" },
			new string[] { "Shift", "z", "x", "c", "v", "b", "n", "m", ",", ".", "/" },
			new string[] { "Space", "OK", "Cancel" }
		};
		private readonly List<TSButton[]> rows = new List<TSButton[]>();
		private TSButton btnOK;
		private TSButton btnCancel;
		private bool shift = false;
		private KeyBoardOkCancelMode okCancelMode = KeyBoardOkCancelMode.BothVisible;

		public TSKeyBoard()
		{
			this.DoubleBuffered = true;
			this.BackColor = Color.FromArgb(84, 135, 162);
			foreach (string[] row in keys)
			{
				TSButton[] buttons = new TSButton[row.Length];
				for (int i = 0; i < row.Length; i++)
				{
					TSButton btn = new TSButton();
					btn.Tag = row[i];
					btn.Text = GetCaption(row[i]);
					btn.BackColor = row[i].Length > 1 ? Color.FromArgb(0, 64, 64) : Color.FromArgb(19, 100, 129);
					btn.ForeColor = Color.White;
					btn.HotColor = Color.FromArgb(192, 64, 0);
					btn.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
					btn.Click += new EventHandler(key_Click);
					buttons[i] = btn;
					this.Controls.Add(btn);
					if (row[i] == "OK") btnOK = btn;
					if (row[i] == "Cancel") btnCancel = btn;
				}
				rows.Add(buttons);
			}
			this.Size = new Size(793, 406);
		}

		private static string GetCaption(string key)
		{
			switch (key)
			{
				case "Back": return "XÓA";
				case "Shift": return "SHIFT";
				case "Space": return "DẤU CÁCH";
				case "OK": return "CHẤP NHẬN";
				case "Cancel": return "HỦY BỎ";
			}
			return key;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(KeyBoardOkCancelMode.BothVisible)]
		public KeyBoardOkCancelMode OkCancelMode
		{
			get { return okCancelMode; }
			set
			{
				okCancelMode = value;
				btnOK.Visible = value == KeyBoardOkCancelMode.BothVisible || value == KeyBoardOkCancelMode.OkVisible;
				btnCancel.Visible = value == KeyBoardOkCancelMode.BothVisible || value == KeyBoardOkCancelMode.CancelVisile;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Each row takes an equal share of the height; within a row, Space counts as six keys
			// and OK or Cancel as two, so the last row fills the width like the others.
			int pad = 4;
			int h = (this.Height - pad) / rows.Count;
			for (int r = 0; r < rows.Count; r++)
			{
				int units = 0;
				foreach (TSButton btn in rows[r]) units += GetUnits((string)btn.Tag);
				int x = pad;
				foreach (TSButton btn in rows[r])
				{
					int w = (this.Width - pad) * GetUnits((string)btn.Tag) / units;
					btn.Bounds = new Rectangle(x, pad + r * h, w - pad, h - pad);
					x += w;
				}
			}
		}

		private static int GetUnits(string key)
		{
			return key == "Space" ? 6 : key == "OK" || key == "Cancel" ? 2 : 1;
		}

		private void key_Click(object sender, EventArgs e)
		{
			string key = (string)(sender as TSButton).Tag;
			switch (key)
			{
				case "OK":
					if (OnOkButtonClicked != null) OnOkButtonClicked(this, EventArgs.Empty);
					return;
				case "Cancel":
					if (OnCancelButtonClicked != null) OnCancelButtonClicked(this, EventArgs.Empty);
					return;
				case "Shift":
					// Shift stays on until pressed again; the letter keys show the case they send.
					shift = !shift;
					(sender as TSButton).Hot = shift;
					foreach (TSButton[] row in rows)
						foreach (TSButton btn in row)
							if (((string)btn.Tag).Length == 1)
								btn.Text = shift ? btn.Text.ToUpper() : btn.Text.ToLower();
					return;
				case "Space":
					RaiseButtonPressed(" ");
					return;
				case "Back":
					RaiseButtonPressed(key);
					return;
			}
			RaiseButtonPressed(shift ? key.ToUpper() : key);
		}

		private void RaiseButtonPressed(string text)
		{
			if (OnButtonPressed != null) OnButtonPressed(text);
		}
	}
}
