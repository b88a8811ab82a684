/*
 * Shows a read-only order summary with the store header, logo, a grid of order lines and a column
 * of amount rows ending in the total. On load, Shared flags decide which amount rows appear, and
 * the visible ones are stacked upward from the total row so no gaps are left. SetData copies the
 * detail rows into a fixed-schema table bound to the grid, and each grid row is an OrderLine
 * filled through the grid's row events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.Sys.Ts;

namespace PrintService
{
	public partial class ManHinhPhu : Form
	{
		public ManHinhPhu()
		{
			InitializeComponent();
			// The logo is loaded only when logo.jpg sits beside the executable; otherwise the
			// picture box stays empty.
			string path = Path.Combine(Application.StartupPath, "logo.jpg");
			if (File.Exists(path))
			{
				ptLogo.Image = Image.FromFile(path);
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// List order is the top-to-bottom display order, and each item's flag decides whether
			// its controls are shown.
			List<ArrangeItem> items = new List<ArrangeItem>();
			items.Add(new ArrangeItem(Shared.HienTienHang, new Control[] { lblTIENHANG, numTIENHANG }));
			items.Add(new ArrangeItem(Shared.HienDoiTra, new Control[] { lblDOITRA, numDOITRA }));
			items.Add(new ArrangeItem(Shared.CoTienGio, new Control[] { lblTIENGIO, numTIENGIO }));
			// The separate-discount rows and the merged-discount row below exclude each other
			// through GopChungGiamGia.
			items.Add(new ArrangeItem(Shared.HienGiamGia && !Shared.GopChungGiamGia, new Control[] { lblTIENGIAMGIA, numTILEGIAMGIA, lblTILEGIAMGIA, numTIENGIAMGIA }));
			items.Add(new ArrangeItem(Shared.HienGiamGia && Shared.CoTienGio & !Shared.GopChungGiamGia, new Control[] { lblTIENGIAMGIAGIO, numTILEGIAMGIAGIO, lblTILEGIAMGIAGIO, numTIENGIAMGIAGIO }));
			items.Add(new ArrangeItem(Shared.HienGiamGia && Shared.GopChungGiamGia, new Control[] { lblTIENGIAMGIATONG, numTILEGIAMGIATONG, lblTILEGIAMGIATONG, numTIENGIAMGIATONG }));
			items.Add(new ArrangeItem(Shared.HienPhiDichVu, new Control[] { lblPHIDICHVU, numTILEPHIDICHVU, lblTILEPHIDICHVU, numPHIDICHVU }));
			items.Add(new ArrangeItem(Shared.HienThue, new Control[] { lblTIENTHUE, numTILETHUE, lblTILETHUE, numTIENTHUE }));
			items.Add(new ArrangeItem(Shared.HienPhiVanChuyen, new Control[] { lblPHIVANCHUYEN, numPHIVANCHUYEN }));

			// Walking backwards from the total row, each visible item moves up 41 px, a 6 px gap
			// plus the 35 px row height. With the total at 547, the last visible row lands at 506
			// and the next at 465. Hidden items keep their designer Visible = false and take no
			// space.
			int Y = numTONGCONG.Location.Y;
			for (int i = items.Count - 1; i >= 0; i--)
			{
				var item = items[i];
				if (item.Visible)
				{
					Y = Y - 6;
					Y = Y - 35;
					foreach (Control ctr in item.Controls)
					{
						ctr.Visible = true;
						ctr.Location = new Point(ctr.Location.X, Y);
					}
				}
			}

			// The grid starts at Y 10, so this leaves a 10 px gap above the first amount row. If
			// that row is hidden, it keeps its designer Y of 178.
			grDetail.Height = numTIENHANG.Location.Y - 20;
		}

		public void SetData(string TenCuaHang, string DiaChi, string DienThoai, bool CoTienGio, ManHinhPhuArg e)
		{
			lblTenCuaHang.Text = TenCuaHang;
			lblDiaChi.Text = DiaChi;
			lblDienThoai.Text = DienThoai;
			numTIENHANG.Value = e.TIENHANG;
			numDOITRA.Value = e.DOITRA;
			numTIENGIO.Value = e.TIENGIO;
			numTILEGIAMGIA.Value = e.TILEGIAMGIA;
			numTIENGIAMGIA.Value = e.TIENGIAMGIA;
			numTILEGIAMGIAGIO.Value = e.TILEGIAMGIAGIO;
			numTIENGIAMGIAGIO.Value = e.TIENGIAMGIAGIO;
			numTILEGIAMGIATONG.Value = e.TILEGIAMGIATONG;
			numTIENGIAMGIATONG.Value = e.TIENGIAMGIATONG;
			numTILEPHIDICHVU.Value = e.TILEPHIDICHVU;
			numPHIDICHVU.Value = e.PHIDICHVU;
			numTILETHUE.Value = e.TILETHUE;
			numTIENTHUE.Value = e.TIENTHUE;
			numPHIVANCHUYEN.Value = e.PHIVANCHUYEN;
			numTONGCONG.Value = e.TONGCONG;

			// A null or empty detail table binds an empty table, which clears the grid.
			if (e.ChiTiet != null && e.ChiTiet.Rows.Count > 0)
			{
				var src = GetEmptySource();
				var ct = e.ChiTiet;
				// Missing columns are added to the caller's own table so the column reads below
				// always find a column.
				foreach (DataColumn col in src.Columns)
				{
					if (!ct.Columns.Contains(col.ColumnName))
					{
						ct.Columns.Add(col.ColumnName, col.DataType);
					}
				}

				foreach (DataRow row in ct.Rows)
				{
					decimal DONGIA = ConvertTo.Decimal(row["DONGIA"]);
					decimal THANHTIEN = ConvertTo.Decimal(row["THANHTIEN"]);
					decimal TILEGIAMGIA = ConvertTo.Decimal(row["TILEGIAMGIA"]);
					decimal SLXUATCHUAQUYDOI = ConvertTo.Decimal(row["SLXUATCHUAQUYDOI"]);

					var newRow = src.NewRow();
					newRow["NOTE"] = ConvertTo.String(row["NOTE"]);
					newRow["DONGIA"] = DONGIA;
					newRow["TENHANG"] = ConvertTo.String(row["TENHANG"]);
					newRow["THANHTIEN"] = THANHTIEN;
					newRow["TILEGIAMGIA"] = TILEGIAMGIA;
					newRow["SLXUATCHUAQUYDOI"] = SLXUATCHUAQUYDOI;
					newRow["COMBOPARENTID"] = ConvertTo.String(row["COMBOPARENTID"]);
					src.Rows.Add(newRow);
				}
				grDetail.DataSource = src;
			}
			else
			{
				grDetail.DataSource = GetEmptySource();
			}
		}

		/// <summary>
		/// Three of these columns are bound as grid columns; the full row also reaches
		/// OrderLine.SetData.
		/// </summary>
		private DataTable GetEmptySource()
		{
			DataTable dtsrc = new DataTable();
			dtsrc.Columns.Add("NOTE", typeof(string));
			dtsrc.Columns.Add("DONGIA", typeof(decimal));
			dtsrc.Columns.Add("TENHANG", typeof(string));
			dtsrc.Columns.Add("THANHTIEN", typeof(decimal));
			dtsrc.Columns.Add("TILEGIAMGIA", typeof(decimal));
			dtsrc.Columns.Add("SLXUATCHUAQUYDOI", typeof(decimal));
			dtsrc.Columns.Add("COMBOPARENTID", typeof(string));
			return dtsrc;
		}

		/// <summary>
		/// The cast relies on the grid handing back the control created by
		/// grDetail_OnCustomCreateRow.
		/// </summary>
		private void grDetail_OnLoadRow(object sender, DataRow r, object ItemRow, int RowIndex, int ColIndex)
		{
			((OrderLine)ItemRow).SetData(r, RowIndex, ColIndex);
		}

		private Control grDetail_OnCustomCreateRow()
		{
			return new OrderLine();
		}
	}
}
