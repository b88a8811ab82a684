/*
 * Builds one store's daily sales statistics from the Firebird database. The data can be filtered
 * by user. Both public methods take their own copy of Config.Db, call LoadData and disconnect in a
 * finally block. LoadData runs five queries: orders with DATHANHTOAN = 30, TTHUCHI income and
 * expense entries, orders with DATHANHTOAN 0 or null, and line-item totals for each of the two
 * order groups. GetLoaiQuy then turns the first two tables into per-fund amounts and a grand
 * total. ReloadMobile adds the store's print settings for the app, while LayDuLieuInThongKe packs
 * the six tables into a DataSet with header values and returns it as JSON.
 */
using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Sys;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using ElleTix.Utils;
using System.Collections.Generic;
using System.Linq;

namespace PrintService
{
	/// <summary>
	/// Holds no fields. The database copy is created by the public methods and passed down to every
	/// private helper.
	/// </summary>
	public class ThongKe
	{
		/// <summary>
		/// Data must be JSON for ReloadMobileArg. An empty NGAY falls back to
		/// Shared.LayNgayGiaoDich for the store, and an empty SUSERID falls back to the logged-in
		/// user, so the order and income/expense queries are always limited to one user here.
		/// Exceptions are not caught, so they reach the caller after the finally block runs.
		/// </summary>
		public BaseResult ReloadMobile(string Data, UserInfo LogUser)
		{
			Database Db = Config.Db.Copy();
			try
			{
				ReloadMobileArg arg = JsonConvert.DeserializeObject<ReloadMobileArg>(Data);
				// DateTime.Parse uses the current culture's date format, and text it cannot read
				// throws FormatException.
				DateTime NGAY = string.IsNullOrEmpty(arg.NGAY) ? Shared.LayNgayGiaoDich(Db, arg.DCUAHANGID) : DateTime.Parse(arg.NGAY);
				string DCUAHANGID = arg.DCUAHANGID;
				string TAIKHOANID = string.IsNullOrEmpty(arg.SUSERID) ? LogUser.UserId : arg.SUSERID;
				ThongKeArg kq = LoadData(Db, DCUAHANGID, TAIKHOANID, NGAY);
				kq.NGAY = NGAY;
				// NGAY keeps the DateTime for the client, while NGAYSTR is the same day as
				// day/month/year text.
				kq.NGAYSTR = NGAY.ToString("dd/MM/yyyy");
				// Loads the account row only to return its display name and ID next to the totals.
				SUSERRow rTaiKhoan = new SUSERRow(TAIKHOANID);
				rTaiKhoan.Db = Db;
				kq.TAIKHOAN = rTaiKhoan.NAME;
				kq.TAIKHOANID = rTaiKhoan.ID;
				DCUAHANGRow rDuAn = new DCUAHANGRow(DCUAHANGID);
				rDuAn.Db = Db;
				// INHOADONTRENAPP is read as a flag, and any value above zero turns it on.
				kq.InHoaDonTrenApp = rDuAn.INHOADONTRENAPP > 0;
				kq.IpMayChuDichVuIn = Shared.FormatUrl(rDuAn.IPMAYCHUDICHVUIN);
				// Takes LASTTEMPLATEID from one fixed SFORM record as the template to offer the
				// app.
				kq.STEMPLATEID = Db.GetFirstFieldString("SELECT LASTTEMPLATEID FROM SFORM WHERE ID='5381737b-8498-406f-8f11-292f6bc19d36'");
				// Set from whether Shared.CanLogin grants LogUser the Functions.QuanLyBanHang
				// right.
				kq.SuaDonHang = Shared.CanLogin(Db, LogUser, Functions.QuanLyBanHang);
				return new OkResult(kq);
			}
			finally
			{
				// Runs on success and on any exception, so the copied connection is released on
				// every path out.
				Db.Disconnect();
			}
		}


		/// <summary>
		/// All five queries get the same store, user and date. The order and income/expense tables
		/// are loaded before GetLoaiQuy because it sums their columns. Orders with a DBANID get a
		/// THOIGIAN text of elapsed time, and the others have BATDAU and KETTHUC cleared. TONG is
		/// the grand total as display text.
		/// </summary>
		private static ThongKeArg LoadData(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			DataTable dtHoaDon = GetHoaDonSource(Db, DCUAHANGID, TAIKHOANID, NGAYTHONGKE);
			DataTable dtThuChi = GetThuChiSource(Db, DCUAHANGID, TAIKHOANID, NGAYTHONGKE);
			DataTable dtChuaThu = GetChuaThuSource(Db, DCUAHANGID, TAIKHOANID, NGAYTHONGKE);
			DataTable dtMatHang = GetMatHangSource(Db, DCUAHANGID, TAIKHOANID, NGAYTHONGKE);
			DataTable dtMatHangChuaThu = GetMatHangChuaThuSource(Db, DCUAHANGID, TAIKHOANID, NGAYTHONGKE);
			decimal TONGTHU;
			// Besides building the fund table, GetLoaiQuy returns the fund total through TONGTHU.
			DataTable dtLoaiQuy = GetLoaiQuy(Db, DCUAHANGID, dtHoaDon, dtThuChi, out TONGTHU);
			if (dtHoaDon != null)
			{
				// THOIGIAN is a computed display column, so it is added to the loaded table rather
				// than selected.
				dtHoaDon.Columns.Add("THOIGIAN", typeof(string));
				foreach (DataRow r in dtHoaDon.Rows)
				{
					if (r != null)
					{
						TDONHANGRow rDonHang = new TDONHANGRow(r);
						rDonHang.Db = Db;
						if (rDonHang.DBANID.Length > 0)
						{
							TimeSpan ts = rDonHang.KETTHUC - rDonHang.BATDAU;
							// The casts truncate, so 2 h 35 m gives TotalHours 2.58 → gio 2, and
							// TotalMinutes 155 → phut 155 − 120 = 35, which is shown as "2 giờ 35
							// phút".
							int gio = (int)ts.TotalHours;
							int phut = (int)ts.TotalMinutes - (gio * 60);
							r["THOIGIAN"] = gio.ToString() + " giờ " + phut.ToString() + " phút";
						}
						else
						{
							// Orders without a DBANID have their start and end times emptied.
							rDonHang["BATDAU"] = DBNull.Value;
							rDonHang["KETTHUC"] = DBNull.Value;
						}
					}
				}
			}
			// "#,#0.##" groups thousands and keeps at most two decimals in the current culture, so
			// 1234567.5 becomes 1,234,567.5 with comma grouping, and zero becomes "0".
			ThongKeArg kq = new ThongKeArg() { HoaDon = dtHoaDon, HoaDonChuaThu = dtChuaThu, ThuChi = dtThuChi, MatHang = dtMatHang, MatHangChuaThu = dtMatHangChuaThu, Quy = dtLoaiQuy, TONG = TONGTHU.ToString("#,#0.##") };
			return kq;
		}

		/// <summary>
		/// Makes one row per DLOAIQUY with STATUS = 30, in THUTUHIENTHI order. Each row's SOTIEN is
		/// the sum of the order column named by its TRUONG, plus THU and minus CHI of the
		/// income/expense rows carrying the same TRUONG. For example, order sum 500, THU 100 and
		/// CHI 30 give 570. Rows for THETRATRUOC, TRUTICHLUY and VOUCHER are added when the store's
		/// matching setting is 30.
		/// </summary>
		private static DataTable GetLoaiQuy(Database Db, string DCUAHANGID, DataTable dtHoaDon, DataTable dtThuChi, out decimal TONGCONG)
		{
			// 0 AS SOTIEN creates the column that the loop fills for each row.
			DataTable dtLoaiQuy = Db.GetTable("SELECT ID, TRUONG, NAME, 0 AS SOTIEN FROM DLOAIQUY WHERE STATUS=30 ORDER BY THUTUHIENTHI");
			foreach (DataRow dr in dtLoaiQuy.Rows)
			{
				DLOAIQUYRow rLoaiQuy = new DLOAIQUYRow(dr);
				rLoaiQuy.Db = Db;
				decimal SOTIEN = 0;
				// DataTable.Compute throws on an unknown column, so a TRUONG that is not a column
				// of the order table gets no amount from orders.
				if (dtHoaDon.Columns.Contains(rLoaiQuy.TRUONG))
				{
					// Compute's SUM yields DBNull when there are no rows, and ConvertTo.Decimal
					// receives whatever Compute returns.
					SOTIEN += ConvertTo.Decimal(dtHoaDon.Compute("SUM(" + rLoaiQuy.TRUONG + ")", ""));
				}
				if (dtThuChi != null)
				{
					SOTIEN += ConvertTo.Decimal(dtThuChi.Compute("SUM(THU)", "TRUONG='" + rLoaiQuy.TRUONG + "'"));
					SOTIEN -= ConvertTo.Decimal(dtThuChi.Compute("SUM(CHI)", "TRUONG='" + rLoaiQuy.TRUONG + "'"));
				}
				dr["SOTIEN"] = SOTIEN;
			}
			DCUAHANGRow rDuAn = new DCUAHANGRow(DCUAHANGID);
			rDuAn.Db = Db;
			// These rows take only the order-column sum, with no income or expense adjustment.
			if (rDuAn.SUDUNGTHETRATRUOC == 30) AddNewRow(dtHoaDon, dtLoaiQuy, "THETRATRUOC", "Thẻ trả trước");
			if (rDuAn.SUDUNGDIEMTICHLUY == 30) AddNewRow(dtHoaDon, dtLoaiQuy, "TRUTICHLUY", "Trừ tích lũy");
			if (rDuAn.THANHTOANVOUCHER == 30) AddNewRow(dtHoaDon, dtLoaiQuy, "VOUCHER", "Voucher");
			// Taken before the NOHOADON row is appended, so the debt row is listed but left out of
			// TONGCONG.
			TONGCONG = ConvertTo.Decimal(dtLoaiQuy.Compute("SUM(SOTIEN)", ""));

			AddNewRow(dtHoaDon, dtLoaiQuy, "NOHOADON", "Công nợ");
			return dtLoaiQuy;
		}

		/// <summary>
		/// Adds a row keyed by the column name instead of a DLOAIQUY ID, leaving TRUONG null.
		/// Nothing is added when the order table lacks that column.
		/// </summary>
		private static void AddNewRow(DataTable dtHoaDon, DataTable dtLoaiQuy, string truong, string title)
		{
			if (dtHoaDon.Columns.Contains(truong))
			{
				decimal SOTIEN = ConvertTo.Decimal(dtHoaDon.Compute("SUM(" + truong + ")", ""));
				DataRow nrow = dtLoaiQuy.NewRow();
				nrow["ID"] = truong;
				nrow["NAME"] = title;
				nrow["SOTIEN"] = SOTIEN;
				dtLoaiQuy.Rows.Add(nrow);
			}
		}
		/// <summary>
		/// Selects orders with DATHANHTOAN = 30 and LOAI 0 or 9 whose NGAY equals the given
		/// timestamp and whose store matches. A non-empty user adds a filter on USERTHANHTOANID.
		/// Customer, table and cashier names come from left joins, so missing ones are null.
		/// TIENHANG and TONGCONG are multiplied by MODE.
		/// </summary>
		private static DataTable GetHoaDonSource(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			using (FbCommand command = Db.GetCommand(""))
			{
				CustomLoadDataArgs arg = new CustomLoadDataArgs(command, "", "", "", "");
				arg.Select = @"TDONHANG.ID,TDONHANG.NOTE AS NOTE,TDONHANG.NAME AS NAME,TDONHANG.NGAY AS NGAY,TDONHANG.DOITRA AS DOITRA,TDONHANG.VOUCHER AS VOUCHER,TDONHANG.NOMOI AS NOMOI,TDONHANG.DKHACHHANGID AS DKHACHHANGID,DKHACHHANG.NAME AS DKHACHHANG_NAME,DKHACHHANG.DIACHI AS DKHACHHANG_DIACHI,DKHACHHANG.DIENTHOAI AS DKHACHHANG_DIENTHOAI,TDONHANG.THETRATRUOC AS THETRATRUOC,TDONHANG.TRUTICHLUY AS TRUTICHLUY,TDONHANG.TIENMAT AS TIENMAT,TDONHANG.DBANID AS DBANID,DBAN.NAME AS DBAN_NAME,TDONHANG.BATDAU AS BATDAU,TDONHANG.KETTHUC AS KETTHUC,COALESCE(TIENGIO, 0) AS TIENGIO,TDONHANG.TILEGIAMGIAGIO AS TILEGIAMGIAGIO,TDONHANG.TIENGIAMGIAGIO AS TIENGIAMGIAGIO,TDONHANG.PHIDICHVU AS PHIDICHVU,TDONHANG.TIENGIAMGIATONG AS TIENGIAMGIATONG,TDONHANG.TIENTHANHTOAN AS TIENTHANHTOAN,TDONHANG.USERTHANHTOANID AS USERTHANHTOANID,SUSER.NAME AS THUNGAN,TDONHANG.TRALAI AS TRALAI,TDONHANG.KHACHDUA AS KHACHDUA,TDONHANG.GIOTHANHTOAN AS GIOTHANHTOAN,TDONHANG.DIENGIAI AS DIENGIAI,MODE*TIENHANG AS TIENHANG,TDONHANG.TILETHUE AS TILETHUE,TDONHANG.TIENTHUE AS TIENTHUE,TILEGIAMGIATONG AS TILEGIAMGIA,TIENGIAMGIATONG AS TIENGIAMGIA,COALESCE(PHIVANCHUYEN, 0) AS PHIVANCHUYEN,MODE*TONGCONG AS TONGCONG";
				arg.From = "TDONHANG LEFT OUTER JOIN DKHACHHANG DKHACHHANG ON DKHACHHANG.ID = TDONHANG.DKHACHHANGID LEFT OUTER JOIN DBAN DBAN ON DBAN.ID = TDONHANG.DBANID LEFT OUTER JOIN SUSER SUSER ON SUSER.ID = TDONHANG.USERTHANHTOANID";
				arg.Where = @"(TDONHANG.DATHANHTOAN =30) AND (LOAI=0 OR LOAI=9)";
				arg.OrderBy = "TDONHANG.GIOTHANHTOAN DESC";
				// GROUP BY is taken from the base select, and each fund column added below is
				// appended to both lists so they stay in step.
				arg.GroupBy = GetGroupBy(arg.Select);
				DataTable dtLoaiQuy = Db.GetTable("SELECT TRUONG FROM DLOAIQUY");
				foreach (DataRow r in dtLoaiQuy.Rows)
				{
					DLOAIQUYRow rLoaiQuy = new DLOAIQUYRow(r);
					rLoaiQuy.Db = Db;
					// Contains is a plain substring test, so a TRUONG already in the text, such as
					// TIENMAT or VOUCHER, is not added a second time.
					if (!arg.Select.Contains(rLoaiQuy.TRUONG))
					{
						arg.Select += ",TDONHANG." + rLoaiQuy.TRUONG + " AS " + rLoaiQuy.TRUONG;
						arg.GroupBy += ",TDONHANG." + rLoaiQuy.TRUONG;
					}
				}
				arg.Where += " AND NGAY=@NGAY AND TDONHANG.DCUAHANGID=@DCUAHANGID";
				// Date, store and user go in as command parameters, not as SQL text.
				arg.Command.Parameters.Add("@NGAY", FbDbType.TimeStamp).Value = NGAYTHONGKE;
				arg.Command.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
				if (!string.IsNullOrEmpty(TAIKHOANID))
				{
					arg.Where += " AND USERTHANHTOANID=@USERTHANHTOANID";
					arg.Command.Parameters.Add("@USERTHANHTOANID", FbDbType.VarChar).Value = TAIKHOANID;
				}

				arg.OrderBy = "GIOTHANHTOAN DESC";

				command.CommandText = arg.ToSqlString();
				return Db.GetTable(command);
			}
		}
		/// <summary>
		/// Selects TTHUCHI rows for the store and date, joined to DLOAIQUY for the fund name and
		/// TRUONG. A non-empty user adds a filter on USERCREATEDID. GetLoaiQuy filters this table
		/// by TRUONG to add THU and subtract CHI.
		/// </summary>
		private static DataTable GetThuChiSource(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			using (FbCommand command = Db.GetCommand(""))
			{
				CustomLoadDataArgs arg = new CustomLoadDataArgs(command, "", "", "", "");
				arg.Select = @"TTHUCHI.ID,TTHUCHI.NOTE AS NOTE,TTHUCHI.NAME AS NAME,TTHUCHI.NGAY AS NGAY,TTHUCHI.DLOAIQUYID AS DLOAIQUYID,DLOAIQUY.NAME AS DLOAIQUY_NAME,TTHUCHI.DIENGIAI AS DIENGIAI,TTHUCHI.CHI AS CHI,TTHUCHI.THU AS THU,TTHUCHI.TENDOITUONG AS TENDOITUONG,TTHUCHI.DIACHI AS DIACHI";
				arg.From = "TTHUCHI LEFT OUTER JOIN DLOAIQUY DLOAIQUY ON DLOAIQUY.ID = TTHUCHI.DLOAIQUYID";
				arg.Where = "";
				arg.OrderBy = "";
				// The grouping list is taken before DLOAIQUY.TRUONG joins the select. TRUONG and
				// TIMECREATED are appended later, and TIMECREATED is the ordering column.
				arg.GroupBy = GetGroupBy(arg.Select);
				arg.Select += ",DLOAIQUY.TRUONG AS TRUONG";
				arg.Where = "TTHUCHI.NGAY=@NGAY AND TTHUCHI.DCUAHANGID=@DCUAHANGID";
				arg.Command.Parameters.Add("@NGAY", FbDbType.TimeStamp).Value = NGAYTHONGKE;
				arg.Command.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
				if (!string.IsNullOrEmpty(TAIKHOANID))
				{
					arg.Where += " AND TTHUCHI.USERCREATEDID=@USERCREATEDID";
					arg.Command.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = TAIKHOANID;
				}

				arg.OrderBy = "TTHUCHI.TIMECREATED DESC";
				arg.GroupBy += ",TTHUCHI.TIMECREATED,DLOAIQUY.TRUONG";

				command.CommandText = arg.ToSqlString();
				return Db.GetTable(command);
			}
		}
		/// <summary>
		/// Groups the line items of DATHANHTOAN = 30 orders for the store and date by their plain
		/// columns, and sums THANHTIENBAOCAO and SLXUATCHUAQUYDOI. Lines with a COMBOPARENTID are
		/// skipped. A non-empty user adds a filter on USERTHANHTOANID.
		/// </summary>
		private static DataTable GetMatHangSource(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			using (FbCommand command = Db.GetCommand(""))
			{
				CustomLoadDataArgs arg = new CustomLoadDataArgs(command, "", "", "", "");
				arg.Select = @"TDONHANGCHITIET.TDONHANGID AS TDONHANGID,TDONHANGCHITIET.CKBAOCAO AS CKBAOCAO,SUM(TDONHANGCHITIET.THANHTIENBAOCAO) AS THANHTIENBAOCAO,TDONHANGCHITIET.TENHANG AS TENHANG,SUM(TDONHANGCHITIET.SLXUATCHUAQUYDOI) AS SLXUATCHUAQUYDOI,DDONVITINH.NAME AS DDONVITINH_NAME,TDONHANGCHITIET.DONGIA AS DONGIA,DMATHANG.CODE AS DMATHANG_CODE";
				arg.From = "TDONHANGCHITIET INNER JOIN TDONHANG TDONHANG ON TDONHANG.ID = TDONHANGCHITIET.TDONHANGID LEFT OUTER JOIN DDONVITINH DDONVITINH ON DDONVITINH.ID = TDONHANGCHITIET.DDONVITINHID LEFT OUTER JOIN DMATHANG DMATHANG ON DMATHANG.ID = TDONHANGCHITIET.DMATHANGID";
				arg.Where = "(TDONHANG.DATHANHTOAN =30)";
				arg.OrderBy = "DMATHANG.CODE ASC";
				// GetGroupBy skips the SUM entries, so only the plain columns form the groups.
				arg.GroupBy = GetGroupBy(arg.Select);

				arg.Where += " AND TDONHANG.NGAY=@NGAY AND TDONHANG.DCUAHANGID=@DCUAHANGID AND COALESCE(COMBOPARENTID,'')=''";
				arg.Where = arg.Where.Replace("TDONHANGCHITIET.XUATVATTU", "COALESCE(TDONHANGCHITIET.XUATVATTU,0)");
				arg.Command.Parameters.Add("@NGAY", FbDbType.TimeStamp).Value = NGAYTHONGKE;
				arg.Command.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
				if (!string.IsNullOrEmpty(TAIKHOANID))
				{
					arg.Where += " AND TDONHANG.USERTHANHTOANID=@USERTHANHTOANID";
					arg.Command.Parameters.Add("@USERTHANHTOANID", FbDbType.VarChar).Value = TAIKHOANID;
				}

				// Drops groups whose quantities cancel out, for example +2 and −2 for the same
				// item.
				arg.GroupBy += " HAVING SUM(TDONHANGCHITIET.SLXUATCHUAQUYDOI)<>0";
				command.CommandText = arg.ToSqlString();
				return Db.GetTable(command);
			}
		}
		/// <summary>
		/// Has the same columns as GetHoaDonSource, except that TIENHANG is MODE*TONGCONG. It
		/// covers orders whose DATHANHTOAN is 0 and is filtered by store only, newest first.
		/// </summary>
		private static DataTable GetChuaThuSource(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			using (FbCommand command = Db.GetCommand(""))
			{
				CustomLoadDataArgs arg = new CustomLoadDataArgs(command, "", "", "", "");
				arg.Select = @"TDONHANG.ID,TDONHANG.NOTE AS NOTE,TDONHANG.NAME AS NAME,TDONHANG.NGAY AS NGAY,TDONHANG.DOITRA AS DOITRA,TDONHANG.VOUCHER AS VOUCHER,TDONHANG.NOMOI AS NOMOI,TDONHANG.DKHACHHANGID AS DKHACHHANGID,DKHACHHANG.NAME AS DKHACHHANG_NAME,DKHACHHANG.DIACHI AS DKHACHHANG_DIACHI,DKHACHHANG.DIENTHOAI AS DKHACHHANG_DIENTHOAI,TDONHANG.THETRATRUOC AS THETRATRUOC,TDONHANG.TRUTICHLUY AS TRUTICHLUY,TDONHANG.TIENMAT AS TIENMAT,TDONHANG.DBANID AS DBANID,DBAN.NAME AS DBAN_NAME,TDONHANG.BATDAU AS BATDAU,TDONHANG.KETTHUC AS KETTHUC,COALESCE(TIENGIO, 0) AS TIENGIO,TDONHANG.TILEGIAMGIAGIO AS TILEGIAMGIAGIO,TDONHANG.TIENGIAMGIAGIO AS TIENGIAMGIAGIO,TDONHANG.PHIDICHVU AS PHIDICHVU,TDONHANG.TIENGIAMGIATONG AS TIENGIAMGIATONG,TDONHANG.TIENTHANHTOAN AS TIENTHANHTOAN,TDONHANG.USERTHANHTOANID AS USERTHANHTOANID,SUSER.NAME AS THUNGAN,TDONHANG.TRALAI AS TRALAI,TDONHANG.KHACHDUA AS KHACHDUA,TDONHANG.GIOTHANHTOAN AS GIOTHANHTOAN,TDONHANG.DIENGIAI AS DIENGIAI,MODE*TONGCONG AS TIENHANG,TDONHANG.TILETHUE AS TILETHUE,TDONHANG.TIENTHUE AS TIENTHUE,TILEGIAMGIATONG AS TILEGIAMGIA,TIENGIAMGIATONG AS TIENGIAMGIA,COALESCE(PHIVANCHUYEN, 0) AS PHIVANCHUYEN,MODE*TONGCONG AS TONGCONG";
				arg.From = "TDONHANG LEFT OUTER JOIN DKHACHHANG DKHACHHANG ON DKHACHHANG.ID = TDONHANG.DKHACHHANGID LEFT OUTER JOIN DBAN DBAN ON DBAN.ID = TDONHANG.DBANID LEFT OUTER JOIN SUSER SUSER ON SUSER.ID = TDONHANG.USERTHANHTOANID";
				arg.Where = "(TDONHANG.DATHANHTOAN =0) AND (LOAI=0 OR LOAI=9)";
				arg.GroupBy = GetGroupBy(arg.Select) + ",TDONHANG.TIMECREATED";
				arg.Where += " AND TDONHANG.DCUAHANGID=@DCUAHANGID";
				arg.Command.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
				// With COALESCE, orders whose DATHANHTOAN is null count as 0 and are included.
				arg.Where = arg.Where.Replace("TDONHANG.DATHANHTOAN", "COALESCE(TDONHANG.DATHANHTOAN,0)");
				arg.OrderBy = "TDONHANG.TIMECREATED DESC";
				command.CommandText = arg.ToSqlString();
				return Db.GetTable(command);
			}
		}
		/// <summary>
		/// Gives the line-item totals for orders with DATHANHTOAN 0 or null, filtered by store
		/// only. It excludes COMBOPARENTID lines and has no HAVING, so zero-quantity groups remain.
		/// </summary>
		private static DataTable GetMatHangChuaThuSource(Database Db, string DCUAHANGID, string TAIKHOANID, DateTime NGAYTHONGKE)
		{
			using (FbCommand command = Db.GetCommand(""))
			{
				CustomLoadDataArgs arg = new CustomLoadDataArgs(command, "", "", "", "");
				arg.Select = @"TDONHANGCHITIET.TDONHANGID AS TDONHANGID,TDONHANGCHITIET.CKBAOCAO AS CKBAOCAO,SUM(TDONHANGCHITIET.THANHTIENBAOCAO) AS THANHTIENBAOCAO,TDONHANGCHITIET.TENHANG AS TENHANG,SUM(TDONHANGCHITIET.SLXUATCHUAQUYDOI) AS SLXUATCHUAQUYDOI,DDONVITINH.NAME AS DDONVITINH_NAME,TDONHANGCHITIET.DONGIA AS DONGIA,DMATHANG.CODE AS DMATHANG_CODE";
				arg.From = "TDONHANGCHITIET INNER JOIN TDONHANG TDONHANG ON TDONHANG.ID = TDONHANGCHITIET.TDONHANGID LEFT OUTER JOIN DDONVITINH DDONVITINH ON DDONVITINH.ID = TDONHANGCHITIET.DDONVITINHID LEFT OUTER JOIN DMATHANG DMATHANG ON DMATHANG.ID = TDONHANGCHITIET.DMATHANGID";
				arg.Where = "(TDONHANG.DATHANHTOAN =0)";
				arg.OrderBy = "DMATHANG.CODE ASC";
				arg.GroupBy = GetGroupBy(arg.Select);

				arg.Where += " AND TDONHANG.DCUAHANGID=@DCUAHANGID AND COALESCE(COMBOPARENTID,'')=''";
				arg.Command.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
				arg.Where = arg.Where.Replace("TDONHANGCHITIET.XUATVATTU", "COALESCE(TDONHANGCHITIET.XUATVATTU,0)");
				arg.Where = arg.Where.Replace("TDONHANG.DATHANHTOAN", "COALESCE(TDONHANG.DATHANHTOAN,0)");
				command.CommandText = arg.ToSqlString();
				return Db.GetTable(command);
			}
		}

		/// <summary>
		/// Turns a select list into a GROUP BY list. It splits on commas, skips entries that begin
		/// with SUM, and keeps what comes before the first "AS". The pieces are rejoined with
		/// commas, so "COALESCE(TIENGIO, 0) AS TIENGIO" splits into "COALESCE(TIENGIO" and " 0) AS
		/// TIENGIO" and comes back as "COALESCE(TIENGIO,0)". An entry with "AS" at position 0 is
		/// kept whole.
		/// </summary>
		private static string GetGroupBy(string select)
		{
			string s = "";
			string[] cols = select.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string col in cols)
			{
				if (col.StartsWith("SUM"))
				{
					continue;
				}
				string c = col.Trim();
				int index = col.IndexOf("AS");
				if (index > 0)
				{
					c = col.Substring(0, index).Trim();
				}
				if (c.Length > 0)
				{
					if (s.Length > 0) s += ",";
					s += c;
				}
			}
			return s;
		}

		/// <summary>
		/// Loads the same report for the given date, store and user, then returns the JSON of a b
		/// object: header values, a DataSet of six tables, the template ID, the store ID and the
		/// template's change stamp. An empty SUSERID leaves the order queries unfiltered by user.
		/// </summary>
		public static BaseResult LayDuLieuInThongKe(DateTime NGAY, string DCUAHANGID, string SUSERID, string STEMPLATEID, UserInfo LogUser)
		{

			Database Db = Config.Db.Copy();
			try
			{
				// Both IDs go through ConvertTo.String because SUSERID is tested with
				// IsNullOrEmpty and STEMPLATEID by Length.
				SUSERID = ConvertTo.String(SUSERID);
				STEMPLATEID = ConvertTo.String(STEMPLATEID);
				ThongKeArg kq = LoadData(Db, DCUAHANGID, SUSERID, NGAY);
				DataSet ds = new DataSet();
				DataTable dtHoaDon = kq.HoaDon;
				// Names are set before each table is added, fixing the order Table0 orders, Table1
				// items, Table2 income/expense, Table3 funds, Table4 orders with DATHANHTOAN 0,
				// and Table5 their items.
				dtHoaDon.TableName = "Table0";
				ds.Tables.Add(dtHoaDon);
				DataTable dtMatHang = kq.MatHang;
				dtMatHang.TableName = "Table1";
				ds.Tables.Add(dtMatHang);
				DataTable dtThuChi = kq.ThuChi;
				dtThuChi.TableName = "Table2";
				ds.Tables.Add(dtThuChi);
				DataTable dtQuy = kq.Quy;
				dtQuy.TableName = "Table3";
				ds.Tables.Add(dtQuy);
				DataTable dtChuaThu = kq.HoaDonChuaThu;
				dtChuaThu.TableName = "Table4";
				ds.Tables.Add(dtChuaThu);
				DataTable dtMatHangChuaThu = kq.MatHangChuaThu;
				dtMatHangChuaThu.TableName = "Table5";
				ds.Tables.Add(dtMatHangChuaThu);

				foreach (DataTable dt in ds.Tables)
				{
					// An empty table gets one all-null row, so no table in the output has zero
					// rows.
					if (dt.Rows.Count == 0)
					{
						dt.Rows.Add(dt.NewRow());
					}
				}

				string Template = "";
				if (STEMPLATEID.Length > 0)
				{
					// This lookup uses Config.Db directly, not the local copy. The stamp is the
					// modification time, or the creation time when there is none.
					using (FbCommand cmdTemplate = Config.Db.GetCommand("SELECT CASE WHEN TIMEMODIFIED IS NULL THEN TIMECREATED ELSE TIMEMODIFIED END AS TIMEMODIFIED FROM STEMPLATE WHERE ID=@ID"))
					{
						cmdTemplate.Parameters.Add("@ID", FbDbType.VarChar).Value = STEMPLATEID;
						DataRow rTemplate = Config.Db.GetFirstRow(cmdTemplate);
						// When no template row exists, null is passed to ConvertTo.Date. The
						// result is formatted as MMddyyyyHHmmss.
						Template = ConvertTo.Date(rTemplate == null ? null : rTemplate[0]).ToString("MMddyyyyHHmmss");
					}
				}

				DCUAHANGRow rDcuahang = new DCUAHANGRow(DCUAHANGID);
				rDcuahang.Db = Db;
				Dictionary<string, object> parTP = new Dictionary<string, object>();
				parTP.Add("CompanyName", rDcuahang.NAME);
				parTP.Add("CompanyAddress", rDcuahang.DIACHI);
				parTP.Add("CompanyPhone", rDcuahang.DIENTHOAI);

				// "Ngày" holds the report date, while "Date" holds Db.DbDateTime.
				parTP.Add("Ngày", NGAY);
				parTP.Add("Date", Db.DbDateTime);
				parTP.Add("In bởi", LogUser.UserName);

				b<Dictionary<string, object>, DataSet, string, string, string> data = new b<Dictionary<string, object>, DataSet, string, string, string>(parTP, ds, STEMPLATEID, rDcuahang.ID, Template);
				return new OkResult(JsonConvert.SerializeObject(data));
			}
			finally
			{
				Db.Disconnect();
			}



		}

	}
	/// <summary>
	/// The statistics print data as ReloadMobile returns it: its JSON names are the ones InThongKeInfo reads
	/// back (Dic, DataSet, STEMPLATEID, DCUAHANGID, TemplateModifiedTime).
	/// </summary>
	public sealed class b<TDic, TDataSet, TSTEMPLATEID, TDCUAHANGID, TTemplateModifiedTime>
	{
		/// <summary>
		/// Stores the five values in read-only properties, which Json.NET serializes under these
		/// property names.
		/// </summary>
		public b(TDic Dic, TDataSet DataSet, TSTEMPLATEID STEMPLATEID, TDCUAHANGID DCUAHANGID, TTemplateModifiedTime TemplateModifiedTime)
		{
			this.Dic = Dic;
			this.DataSet = DataSet;
			this.STEMPLATEID = STEMPLATEID;
			this.DCUAHANGID = DCUAHANGID;
			this.TemplateModifiedTime = TemplateModifiedTime;
		}

		public TDic Dic { get; }
		public TDataSet DataSet { get; }
		public TSTEMPLATEID STEMPLATEID { get; }
		public TDCUAHANGID DCUAHANGID { get; }
		public TTemplateModifiedTime TemplateModifiedTime { get; }
	}
}
