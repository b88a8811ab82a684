/*
 * Builds the rows of the configuration dialog from table descriptions whose invoice-print value is
 * 30. Each such table gets one row per matching form of type 0, or a single row for the table
 * itself when no form matches. On the extra page a row is a label, a read-only text box and a
 * "..." button wrapped in an InvoiceEditForm; on the printer page it is a label and a combo box of
 * installed printers. RebuildLayout creates rows through AddSettingRow, then positions them by the
 * widest label.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using FastReport;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys {
	public partial class SystemConfiguration : No1Form {
		/// <summary>
		/// Rows are appended to pageGroups or labelList and comboBoxes; nothing here clears those
		/// lists first.
		/// </summary>
		void RebuildLayout(bool printerPage) {
			// Ends as the widest label width, which becomes the column offset for the inputs.
			var x = 0;

			foreach(var cb in Config.TableDescs.Values) {
				if (GetInvoicePrint(cb) != 30)
					continue;

				var dbr = false;

				foreach(var feld in Config.Forms.Values) {
					if(GetFormType(feld) == 0 && (string)GetStableDescId(feld) == (string)GetStableDescRowId(cb)) {
						AddSettingRow((string)GetFormName(feld), ref x, (string)GetFormRowId(feld), "", printerPage);
						dbr = true;
					}
				}
				
				// Fallback row keyed by the table's row id instead of a form id.
				if (!dbr) {
					AddSettingRow((string)GetTableDescription(cb), ref x, "", (string)GetStableDescRowId(cb), printerPage);
				}
			}

			int y = 5;
			var q = 5;
			// Row height scales with the font factor, e.g. 25 * 1.2 = 30 pixels.
			var z = (int)(25 * MiraRix.FontSizeFactor);

			if (!printerPage) {
				var dgd = y + (pageGroups.Count * z) > GeneralPage.Height;
				this.ExtraPage.AutoScroll = dgd;

				// With scrolling on, buttons and boxes shift 30 pixels left to leave room for the
				// scrollbar.
				var i = dgd ? 30 : 0;

				foreach(var data in pageGroups) {
					data.TitleLabel.Width = x;
					data.TitleLabel.Location = new Point(q, y);
					data.ActionButton.Left = this.ExtraPage.Width - 30 - i;
					data.ActionButton.Top = y - 2;
					data.ActionButton.Width = 25;
					data.InputBox.ReadOnly = true;
					data.InputBox.Location = new Point(q + x + 5, y);
					data.InputBox.Width = this.ExtraPage.Width - 35 - data.InputBox.Left - i;
					y += z;
				}

				return;
			}

			foreach (var la in labelList) {
				la.Width = x;
				la.Location = new Point(q, y);
				y += z;
			}

			y = 5;

			try {
				foreach(var cb in comboBoxes) {
					// The empty first entry allows a row with no printer chosen.
					cb.Items.Add("");
					cb.Location = new Point((2 * q) + x, y);

					y += z;
					cb.Width = this.PageNavigator.Width - q - cb.Left;
				}

				foreach (string printer in PrinterSettings.InstalledPrinters) {
					foreach (var cb in comboBoxes) {
						cb.Items.Add(printer);
					}
				}
			} catch {
			}

			if (y > this.PrinterPage.Height) {
				this.PrinterPage.AutoScroll = true;

				foreach (var cb in comboBoxes) {
					cb.Width = cb.Width - 30;
				}
			}

			foreach (var cb in comboBoxes) {
				// The key is the form id, or the description id when the form id is empty.
				cb.Text = (string)ReadIniString(printerFile, "PRINTER", cb.Tag.ToString());
				// Attached after Text is set, so loading saved values does not enable saving.
				cb.SelectedIndexChanged += OnSettingChanged;
			}
		}

		private void OnSettingChanged(object sender, EventArgs e) {
			SaveButton.Enabled = true;
		}

		private void AddSettingRow(string caption, ref int labelWidth, string formId, string descId, bool printerPage) {
			var l = new Label();

			l.Text = caption;
			l.BackColor = Color.Transparent;
			l.AutoSize = true;

			var cht = !printerPage;

			if (cht) {
				this.ExtraPage.Controls.Add(l);

				var q = new No1TextBox();
				this.ExtraPage.Controls.Add(q);

				var r = new Button();
				this.ExtraPage.Controls.Add(r);

				r.Text = "...";
				r.Width = 20;

				var z = new InvoiceEditForm(l, q, r, formId, descId);
				z.Changed += OnPrinterChanged;
				pageGroups.Add(z);
			} else {
				this.PrinterPage.Controls.Add(l);
				labelList.Add(l);

				var k = new ComboBox();
				comboBoxes.Add(k);

				k.Tag = formId.Length > 0 ? formId : descId;
				this.PrinterPage.Controls.Add(k);
			}

			// The ref parameter carries the running maximum across calls.
			labelWidth = Math.Max(labelWidth, l.Width);
		}

		private void OnPrinterChanged(object sender, EventArgs e) {
			SaveButton.Enabled = true;
		}
	}
}
