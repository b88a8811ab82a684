using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch number pad: digit keys (and the decimal point when decimals are allowed), Back,
	/// Clear, OK and Cancel. OK closes with DialogResult.OK only for a value that is not above
	/// MaxValue (when one is set) and not zero unless AllowZero.
	/// </summary>
	public class NumberInput : Form
	{
		private readonly bool allowDecimal;
		private TSLabel lblTieuDe;
		private TSLabel lblValue;
		private decimal maxValue = 0;
		private bool allowZero = false;

		public NumberInput(string title, bool allowDecimal)
		{
			this.allowDecimal = allowDecimal;
			InitializeComponent();
			lblTieuDe.Text = title;
		}

		public decimal Value
		{
			get
			{
				decimal d;
				// Text that does not parse reads as 0.
				return decimal.TryParse(lblValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
			}
			// Whole numbers only without decimals; otherwise up to ten places with no trailing
			// zeros, so 2.50 shows as "2.5".
			set { lblValue.Text = value.ToString(allowDecimal ? "0.##########" : "0", CultureInfo.InvariantCulture); }
		}

		/// <summary>The largest value OK accepts; 0 means no limit.</summary>
		public decimal MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public bool AllowZero
		{
			get { return allowZero; }
			set { allowZero = value; }
		}

		private void key_Click(object sender, EventArgs e)
		{
			string key = (string)(sender as TSButton).Tag;
			// A lone "0" counts as empty, so the first digit replaces it instead of giving "07".
			string text = lblValue.Text == "0" ? "" : lblValue.Text;
			switch (key)
			{
				case "Back":
					// Back on the last character leaves "0", never an empty label.
					lblValue.Text = text.Length > 1 ? text.Substring(0, text.Length - 1) : "0";
					break;
				case "Clear":
					lblValue.Text = "0";
					break;
				case ".":
					// Checks the label itself, so on "0" the point gives "0." rather than ".".
					if (allowDecimal && lblValue.Text.IndexOf('.') < 0) lblValue.Text += ".";
					break;
				case "OK":
					// A refused value turns the label pink and returns before the reset below; the
					// next key turns it white again.
					if ((!allowZero && Value == 0) || (maxValue > 0 && Value > maxValue))
					{
						lblValue.BackColor = Color.FromArgb(255, 200, 200);
						return;
					}
					DialogResult = DialogResult.OK;
					break;
				case "Cancel":
					DialogResult = DialogResult.Cancel;
					break;
				default:
					lblValue.Text = text + key;
					break;
			}
			lblValue.BackColor = Color.White;
		}

		private void InitializeComponent()
		{
			string[] keys = { "7", "8", "9", "Back", "4", "5", "6", "Clear", "1", "2", "3", "Cancel", "0", ".", "OK" };
			this.lblTieuDe = new TSLabel();
			this.lblValue = new TSLabel();
			this.SuspendLayout();
			this.lblTieuDe.BackColor = Color.FromArgb(84, 135, 162);
			this.lblTieuDe.Font = new Font("Tahoma", 15.75F, FontStyle.Bold);
			this.lblTieuDe.Location = new Point(4, 4);
			this.lblTieuDe.Round = true;
			this.lblTieuDe.Size = new Size(392, 50);
			this.lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
			this.lblValue.BackColor = Color.White;
			this.lblValue.Font = new Font("Tahoma", 24F);
			this.lblValue.ForeColor = Color.Black;
			this.lblValue.Location = new Point(4, 60);
			this.lblValue.Round = true;
			this.lblValue.Size = new Size(392, 70);
			this.lblValue.Text = "0";
			this.lblValue.TextAlign = ContentAlignment.MiddleRight;
			this.Controls.Add(this.lblTieuDe);
			this.Controls.Add(this.lblValue);
			for (int i = 0; i < keys.Length; i++)
			{
				TSButton btn = new TSButton();
				btn.Tag = keys[i];
				btn.Text = keys[i] == "Back" ? "XÓA" : keys[i] == "Clear" ? "XÓA HẾT" : keys[i] == "Cancel" ? "HỦY BỎ" : keys[i] == "OK" ? "CHẤP NHẬN" : keys[i];
				btn.BackColor = keys[i] == "OK" ? Color.FromArgb(0, 64, 0) : keys[i] == "Cancel" ? Color.Maroon : keys[i].Length > 1 ? Color.FromArgb(0, 64, 64) : Color.FromArgb(19, 100, 129);
				btn.ForeColor = Color.White;
				btn.HotColor = Color.FromArgb(192, 64, 0);
				btn.Font = new Font("Tahoma", keys[i].Length > 1 ? 11F : 20F, FontStyle.Bold);
				// Four columns of 98 pixels; OK, the last key, spans the last two.
				btn.Location = new Point(4 + (i % 4) * 98, 136 + (i / 4) * 90);
				btn.Size = new Size(keys[i] == "OK" ? 190 : 92, 84);
				btn.Visible = keys[i] != "." || allowDecimal;
				btn.Click += new EventHandler(key_Click);
				this.Controls.Add(btn);
			}
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(400, 500);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "NumberInput";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "NumberInput";
			this.ResumeLayout(false);
		}
	}
}
