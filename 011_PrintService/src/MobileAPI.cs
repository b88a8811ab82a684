/*
 * Serves the mobile ordering endpoints: each public handler takes a JSON string and the calling
 * UserInfo, deserializes an argument object with Newtonsoft.Json, runs Firebird SQL through its
 * own copy of Config.Db and returns an OkResult, ErrorResult or GridDataResult. Every handler
 * disconnects its copy in finally, so handlers that call one another, such as DoSave calling
 * TaiDonHang and TaiDonHang calling ThongTinCuaHang, each hold a separate connection. Store
 * options come from DCUAHANGRow and SystemConfig integer flags that count as set only when equal
 * to 30, and listed rows are limited to STATUS 30 the same way. The handlers cover store info,
 * DKHUVUC and DBAN lists, loading an order with its option set, lookup grids, and DoSave, which
 * writes the order and builds print data.
 */
using DbMapping;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FastReport;
using FastReport.Export.Pdf;
using System.Runtime.CompilerServices;

namespace PrintService
{
	/// <summary>
	/// Holds no instance fields; each handler builds its own Database copy from Config.Db and
	/// disconnects it before returning, so nothing carries over between calls.
	/// </summary>
	public class MobileApi
	{

		/// <summary>
		/// Wraps ThongTinCuaHang for the request entry point. Unlike most handlers here it catches
		/// every exception and returns the message as an ErrorResult instead of letting it
		/// propagate. The DCUAHANGID from the JSON passes through ConvertTo.String, and an empty
		/// result selects the fallback lookup path.
		/// </summary>
		public BaseResult LayThongTinCuaHang(string Data, UserInfo LogUser)
		{
			try
			{
				LayThongTinCuaHangArg d = JsonConvert.DeserializeObject<LayThongTinCuaHangArg>(Data);
				string DCUAHANGID = ConvertTo.String(d.DCUAHANGID);
				Dictionary<string, object> ret = ThongTinCuaHang(DCUAHANGID, LogUser);
				return new OkResult(data: ret);
			}
			catch (Exception ex)
			{
				return new ErrorResult(ex.Message);
			}
		}

		/// <summary>
		/// Returns the keys DCUAHANGID, DKHOHANGID, DMOHINHID, DCUAHANG_NAME,
		/// CHICHOPHEPORDERTAIQUAN and IPMAYCHUDICHVUIN from either branch, plus
		/// KhongDuocPhepTaoMoiHoaDon. Callers such as TaiDonHang can therefore read DKHOHANGID
		/// whichever branch ran. It opens its own connection, so calling it from another handler
		/// adds a second connection for its duration.
		/// </summary>
		public Dictionary<string, object> ThongTinCuaHang(string DCUAHANGID, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				Dictionary<string, object> ret = new Dictionary<string, object>();
				// With no store given, one is picked. Admins get the first DCUAHANG with STATUS 30
				// by SORTORDER. Other users get the DKHOHANG set on their SUSER row and that
				// DKHOHANG's DCUAHANGID, falling back to their first TNGUOIDUNGTHEOCUAHANG link.
				// If every lookup finds nothing, both IDs stay empty and DCUAHANGRow is built from
				// an empty ID.
				if (DCUAHANGID.Length == 0)
				{
                    string DKHOHANGID = "";
                    string sql = "";
                    if (LogUser.IsAdmin)
                    {
                        sql = "SELECT FIRST 1 ID AS DCUAHANGID, DKHOHANGID FROM DCUAHANG WHERE STATUS = 30 ORDER BY SORTORDER";
                        DataRow firstRow = db.GetFirstRow(sql);
                        if (firstRow != null)
                        {
                            DKHOHANGID = firstRow["DKHOHANGID"].ToString();
                            DCUAHANGID = firstRow["DCUAHANGID"].ToString();
                        }
                    }
                    else
                    {
                        sql = "SELECT DKHOHANGID, (SELECT DCUAHANGID FROM DKHOHANG WHERE ID = DKHOHANGID) AS DCUAHANGID FROM SUSER WHERE ID = '" + LogUser.UserId + "'";
                        DataRow suser_firstRow = db.GetFirstRow(sql);
                        if (suser_firstRow != null)
                        {
                            DKHOHANGID = suser_firstRow["DKHOHANGID"].ToString();
                            DCUAHANGID = suser_firstRow["DCUAHANGID"].ToString();
                        }
                        // The fallback runs only when the SUSER row gave no DKHOHANGID. A user
                        // with a DKHOHANG keeps that store even if other TNGUOIDUNGTHEOCUAHANG
                        // links exist.
                        if (DKHOHANGID.Length == 0)
                        {
                            sql = "SELECT FIRST 1 DCUAHANGID, (SELECT DKHOHANGID FROM DCUAHANG WHERE ID = DCUAHANGID) AS DKHOHANGID FROM TNGUOIDUNGTHEOCUAHANG WHERE STATUS = 30 AND SUSERID = '" + LogUser.UserId + "'";
                            suser_firstRow = db.GetFirstRow(sql);
                            if (suser_firstRow != null)
                            {
                                DKHOHANGID = suser_firstRow["DKHOHANGID"].ToString();
                                DCUAHANGID = suser_firstRow["DCUAHANGID"].ToString();
                            }
                        }
                    }
					// currentRow supplies the remaining columns once the ID is resolved. The keys
					// added here mirror the column aliases in the SELECT of the other branch.
					DCUAHANGRow currentRow = new DCUAHANGRow(DCUAHANGID);
					currentRow.Db = db;
					ret.Add("DCUAHANGID", DCUAHANGID);
					ret.Add("DKHOHANGID", DKHOHANGID);
                    ret.Add("DMOHINHID", currentRow.DMOHINHID);
                    ret.Add("DCUAHANG_NAME", currentRow.NAME);
                    ret.Add("CHICHOPHEPORDERTAIQUAN", currentRow.CHICHOPHEPORDERTAIQUAN);
                    ret.Add("IPMAYCHUDICHVUIN", Shared.FormatUrl(currentRow.IPMAYCHUDICHVUIN));
				}
				else
				{
					// The aliases here must match the keys added in the branch above, because both
					// result shapes go to the same callers.
					string sql = "SELECT ID AS DCUAHANGID, DKHOHANGID, DMOHINHID, NAME AS DCUAHANG_NAME, CHICHOPHEPORDERTAIQUAN, IPMAYCHUDICHVUIN FROM DCUAHANG WHERE ID=@DCUAHANGID";
                    DataRow r;
                    using (FbCommand cmd = db.GetCommand(sql))
                    {
                        cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
                        r = db.GetFirstRow(cmd);
                    }
                    // IPMAYCHUDICHVUIN is rewritten through Shared.FormatUrl before the row
                    // becomes a dictionary, so both branches return the same formatted value.
                    // DCUAHANGRow wraps the row only to read that column.
                    r["IPMAYCHUDICHVUIN"] = Shared.FormatUrl(new DCUAHANGRow(r).IPMAYCHUDICHVUIN);
                    ret = Shared.DataRowToDictionary(r);
				}
                // Holds "0" when Shared.CanLogin allows Functions.HoaDonBanHang and "30"
                // otherwise, so the value 30 marks a user who fails the check.
                ret.Add("KhongDuocPhepTaoMoiHoaDon", Shared.CanLogin(db, LogUser, Functions.HoaDonBanHang) ? "0" : "30");
				return ret;
			}
			finally
			{
				// Runs even after an exception, and LayThongTinCuaHang then turns that exception
				// into an ErrorResult.
				db.Disconnect();
			}
		}

		/// <summary>
		/// Lists the store's DKHUVUC rows that have at least one active DBAN, sorted by NAME.
		/// Exceptions are not caught here; they propagate after the connection is closed.
		/// </summary>
		public BaseResult LayDanhSachKhuVuc(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				LayDanhSachKhuVucArg d = JsonConvert.DeserializeObject<LayDanhSachKhuVucArg>(Data);
                DCUAHANGRow dchRow = new DCUAHANGRow(d.DCUAHANGID);
                dchRow.Db = db;
                string sql = "SELECT ID, NAME, DKHOHANGID FROM DKHUVUC WHERE STATUS=30 AND DCUAHANGID=@DCUAHANGID AND EXISTS (SELECT * FROM DBAN WHERE STATUS=30 AND DKHUVUCID=DKHUVUC.ID)";
                // When the store's PHANQUYENTAIKHOANTHEOKHUVUC is 30 and the user is not an admin,
                // only DKHUVUC rows linked to the user in DTKTHEOKHUVUC are kept. Admins always
                // see every qualifying row.
                if (!LogUser.IsAdmin && dchRow.PHANQUYENTAIKHOANTHEOKHUVUC == 30)
                {
                    sql += " AND ID IN (SELECT DKHUVUCID FROM DTKTHEOKHUVUC WHERE SUSERID = '" + LogUser.UserId + "')";
                }
                sql += " ORDER BY NAME";
				DataTable dt;
				using (FbCommand cmd = db.GetCommand(sql))
				{
					cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = d.DCUAHANGID;
					dt = db.GetTable(cmd);
				}
				// The two pseudo rows are added only when at least one real row exists, so an
				// empty result stays empty. Each InsertAt(0) pushes the previous first row down,
				// so the final order is "_ALL_", then "_USING_", then the sorted rows.
				if (dt != null && dt.Rows.Count > 0)
				{
					AddKhuVuc(dt, "_USING_", "ĐANG DÙNG");
                    AddKhuVuc(dt, "_ALL_", "TẤT CẢ");
				}
				return new OkResult(null, null, data: dt);
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Fills only ID and NAME, so DKHOHANGID stays DBNull on these pseudo entries.
		/// </summary>
		private void AddKhuVuc(DataTable dt, string id, string name)
		{
			DataRow row = dt.NewRow();
			row["ID"] = id;
			row["NAME"] = name;
			dt.Rows.InsertAt(row, 0);
		}

		/// <summary>
		/// Writes every DBIEUTUONG icon into the images folder as two PNG files: the original, and
		/// a grayscale copy prefixed "__". Both are named by the ID with its dashes removed; for
		/// example, ID "ab-12" produces "ab12.png" and "__ab12.png". Rows with an empty ANH are
		/// skipped, and existing files are overwritten.
		/// </summary>
		private static void CacheAnhBan(Database Db)
		{
			string ImagesPath = LayThuMucAnhUrl();
			if (!Directory.Exists(ImagesPath))
			{
				Directory.CreateDirectory(ImagesPath);
			}

			DataTable dt = Db.GetTable("SELECT ID, ANH FROM DBIEUTUONG");
			foreach (DataRow r in dt.Rows)
			{
				DBIEUTUONGRow row = new DBIEUTUONGRow(r);
				row.Db = Db;
				if (row.ANH.Length != 0)
				{
					string fileName = row.ID.Replace("-", "") + ".png";
					string path = Path.Combine(ImagesPath, fileName);
					string grayPath = Path.Combine(ImagesPath, "__" + fileName);

					// img comes from ConvertTo.Image and img2 from MakeGrayscale. If drawing
					// fails, MakeGrayscale returns a blank bitmap of the same size, and that blank
					// image is what gets saved as the gray file.
					Image img = ConvertTo.Image(row.ANH);
					Image img2 = MakeGrayscale(img);
					
					img.Save(path);
					img2.Save(grayPath);
				}
			}
		}

		/// <summary>
		/// Draws the source through a ColorMatrix whose first three rows give each output channel
		/// 0.3 of red, 0.59 of green and 0.11 of blue. The fourth row passes alpha through
		/// unchanged. The weights sum to 1, so white stays white; a pixel (200, 100, 50) becomes
		/// about 124 in every channel (60 + 59 + 5.5).
		/// </summary>
		public static Bitmap MakeGrayscale(Image original)
		{
			//create a blank bitmap the same size as original
			Bitmap newBitmap = new Bitmap(original.Width, original.Height);
			// Any exception during drawing is swallowed, so the caller always gets a bitmap of the
			// original's size, left blank if the draw failed.
			try
			{
				Image sourceImage = new Bitmap(original);

				//get a graphics object from the new image
				Graphics g = Graphics.FromImage(newBitmap);

				//create the grayscale ColorMatrix
				ColorMatrix colorMatrix = new ColorMatrix(
				   new float[][]
				  {
					new float[] {.3f, .3f, .3f, 0, 0},
					new float[] {.59f, .59f, .59f, 0, 0},
					new float[] {.11f, .11f, .11f, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {0, 0, 0, 0,1}
				  });

				//create some image attributes
				ImageAttributes attributes = new ImageAttributes();

				attributes.SetColorMatrix(colorMatrix);

				// Source and destination rectangles both cover the full original size, so the
				// result is a pixel-for-pixel grayscale copy with no scaling.
				g.DrawImage(sourceImage, new Rectangle(0, 0, original.Width, original.Height),
							0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

				//dispose the Graphics object
				g.Dispose();

				sourceImage.Dispose();
			}
			catch
			{
			}
			return newBitmap;
		}

		/// <summary>
		/// Returns DBAN entries grouped by NHOMHIENTHI. TinhToanDanhSachBan supplies the rows, and
		/// each distinct group becomes a list entry. Group ids are new GUIDs on every call, so the
		/// same group gets a different id each time.
		/// </summary>
		public BaseResult LayDanhSachBan(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				LayDanhSachBanArg d = JsonConvert.DeserializeObject<LayDanhSachBanArg>(Data);

				bool uiThieTKe = true; //Mặc định là có

				DCUAHANGRow dchRow = new DCUAHANGRow(d.DCUAHANGID);
				dchRow.Db = db;
				// DMOHINHID is cast to MoHinhCuaHang. The HOTEL value changes SuDungTheMoCua and
				// hasContext for each DBAN below.
				MoHinhCuaHang mohinh = (MoHinhCuaHang)ConvertTo.Int(dchRow.DMOHINHID);
				List<NhomHienThiItemBase> ret = new List<NhomHienThiItemBase>();
				string ImagesPath = LayThuMucAnhUrl();

				DKHUVUCRow khuvucRow = new DKHUVUCRow(d.DKHUVUCID);
				khuvucRow.Db = db;
				// The icon cache is rebuilt only when three things hold: the selected DKHUVUC
				// exists, it has a DBIEUTUONGID, and the grayscale file for that icon is missing.
				// One missing file makes CacheAnhBan rewrite every icon.
				if (!khuvucRow.IsNull)
				{
					if (khuvucRow.DBIEUTUONGID.Length > 0)
					{
						string grayPath = Path.Combine(ImagesPath, "__" + khuvucRow.DBIEUTUONGID.Replace("-", "") + ".png");
						if (!File.Exists(grayPath))
						{
							CacheAnhBan(db);
						}
					}
				}
				
				DataTable dt = TinhToanDanhSachBan(db, d.DCUAHANGID, d.DKHUVUCID, d.UITHIETKE, (LoadTableMode)d.MODE, LogUser);
				// ToTable(true, ...) on the sorted view yields one row per distinct NHOMHIENTHI in
				// sorted order. Each group's DBAN rows are then selected from dt and sorted by
				// NAME.
				DataView dv = new DataView(dt);
				dv.Sort = "NHOMHIENTHI";
				DataTable dtNhom = dv.ToTable(true, new string[] { "NHOMHIENTHI" });
				foreach (DataRow rNhom in dtNhom.Rows)
				{
					string NHOMHIENTHI = rNhom["NHOMHIENTHI"].ToString();
					DataRow[] rs = dt.Select("NHOMHIENTHI='" + NHOMHIENTHI + "'", "NAME");
					if (rs.Length == 0) continue;

					List<BanItemBase> banitems = new List<BanItemBase>();
					foreach (DataRow r in rs)
					{
						DBANRow row = new DBANRow(r);
						row.Db = db;
						string banName = row.NAME;
						string gio = string.Empty;
						string warning = "";
                        string anh = "";
						TrangThaiBan trangThai = (TrangThaiBan)row.TRANGTHAI;
						// DBIEUTUONGID comes from the query's COALESCE of the display-group icon
						// and the DKHUVUC icon. Only SUDUNG and INTAMTINH use the colored file;
						// every other state points at the "__" grayscale copy made by CacheAnhBan.
						// For example, ID "ab-12" in another state gives "/Images/erp/__ab12.png".
						anh = ConvertTo.String(row["DBIEUTUONGID"]);
                        if (anh.Length > 0)
                        {
                            anh = (trangThai == TrangThaiBan.SUDUNG || trangThai == TrangThaiBan.INTAMTINH ? "" : "__") + anh.Replace("-", "") + ".png";
                            anh = "/Images/erp/" + anh;
                        }

						int width = (int)row.WIDTH;
						int height = (int)row.HEIGHT;
						// SUDUNG and INTAMTINH are always drawn red regardless of BACKCOLOR. Other
						// states use the stored BACKCOLOR read as ARGB.
						System.Drawing.Color color = trangThai == TrangThaiBan.SUDUNG || trangThai == TrangThaiBan.INTAMTINH ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(row.BACKCOLOR);
						// Elapsed time starts at BATDAU, or at the order's TIMECREATED when BATDAU
						// is null. It ends at KETTHUC only when TUTHAYDOIGIO is 30, otherwise at
						// the database clock. Hours are truncated and the leftover minutes shown,
						// so 95 minutes gives h = 1, m = 35 and the text "1h 35'".
						if (trangThai == TrangThaiBan.SUDUNG)
						{
							// TDONHANGRow wraps the same joined row, which already carries BATDAU,
							// KETTHUC, TUTHAYDOIGIO and TIMECREATED from the order subquery.
							TDONHANGRow o = new TDONHANGRow(r);
                            o.Db = db;
							DateTime startTime = o.IsNullValue(TDONHANGInfo.BATDAU) ? ConvertTo.Date(r["TIMECREATED"]) : o.BATDAU;
							DateTime endTime = o.TUTHAYDOIGIO == 30 ? o.KETTHUC : db.DbDateTime;
					
							TimeSpan khoangcach = endTime - startTime;
							int h = (int)khoangcach.TotalHours;
							int m = (int)(khoangcach.TotalMinutes - h * 60);
							gio = h.ToString() + "h " + m.ToString() + "'";
						}
						switch (trangThai)
						{
							case TrangThaiBan.PHONGBAN:
								warning = "Phòng bẩn"; break;
							case TrangThaiBan.BAODON:
								warning = "Báo dọn"; break;
							case TrangThaiBan.DANGDON:
								warning = "Đang dọn"; break;
							case TrangThaiBan.SUACHUA:
								warning = "Sửa chữa"; break;
							default:
								warning = ""; break;
						}

						// The store-level SUDUNGTHEMOCUA applies to every DBAN, except in the
						// HOTEL model, where rows with BANCAFE other than 0 get false.
						bool suDungTheMoCua = dchRow.SUDUNGTHEMOCUA == 30;
						if (mohinh == MoHinhCuaHang.HOTEL) suDungTheMoCua = suDungTheMoCua && row.BANCAFE == 0;

                        // For a Circle shape, both width and height become the smaller side, so a
                        // 120 by 80 button is sent as 80 by 80. Other shapes keep their stored
                        // size.
                        ButtonShape bs = (ButtonShape)row.BUTTONSHAPE;
						// Only when UITHIETKE is 30 does each entry carry layout fields (colors,
						// font, border, position and size). Otherwise the lighter BanItemBase with
						// identity, state and image is sent.
						if (d.UITHIETKE == 30 || !uiThieTKe)
						{
							banitems.Add(new BanItem() { DKHUVUCID = row.DKHUVUCID, SuDungTheMoCua = suDungTheMoCua, hasContext = mohinh == MoHinhCuaHang.HOTEL && row.BANCAFE==0, id = row.ID, name = row.NAME, anh = anh, gio = gio, warning = warning, trangThai = trangThai, isTable = ConvertTo.Int(row["ISTABLE"]),
								backColor = colorToHexColor(color),
								hoverColor = colorToHexColor(color, true),
								foreColor = intToHexColor(row.FORECOLOR),
							buttonShape = row.BUTTONSHAPE, chairNum = row.NUMCHAIRS, quay = row.QUAY, fontName = row.FONTNAME, fontSize = row.FONTSIZE,
						bold = row.BOLD, italic = row.ITALIC, underline = row.UNDERLINE, hasBorder = row.HASBORDER, borderWidth = row.BORDERWIDTH, posX = row.POSLEFT, posY = row.POSTOP,
                        width = bs == ButtonShape.Circle ? Math.Min(width, height) : width, height = bs == ButtonShape.Circle ? Math.Min(width, height) : height,
                        roomAddress=row.ROOMADDRESS, ipCongTacDen=row.IPCONGTACDEN, thuTuLed = ConvertTo.Int(row.THUTULED)});
						}
						else
						{
							banitems.Add(new BanItemBase() { SuDungTheMoCua = suDungTheMoCua, DKHUVUCID = row.DKHUVUCID, hasContext = mohinh == MoHinhCuaHang.HOTEL && row.BANCAFE == 0, id = row.ID, name = row.NAME, anh = anh, gio = gio, trangThai = trangThai, roomAddress = row.ROOMADDRESS, ipCongTacDen = row.IPCONGTACDEN, thuTuLed = ConvertTo.Int(row.THUTULED) });
						}
					}
					// Without a DKHUVUC row the layout falls back to 1024 by 768, a white
					// background and no background image. ANHNEN is prefixed with "/Images/erp/"
					// only when it is non-empty.
					if (d.UITHIETKE == 30 || !uiThieTKe)
						ret.Add(new NhomHienThiItem { id = Guid.NewGuid().ToString(), name = NHOMHIENTHI, width = khuvucRow.IsNull ? 1024 : khuvucRow.WIDTH, height = khuvucRow.IsNull ? 768 : khuvucRow.HEIGHT,
						backColor = khuvucRow.IsNull ? intToHexColor(System.Drawing.Color.White.ToArgb()) : intToHexColor(khuvucRow.BACKCOLOR), backUrl = khuvucRow.IsNull ? "" : (khuvucRow.ANHNEN.Length > 0 ? "/Images/erp/" + khuvucRow.ANHNEN : ""),  items = banitems });
					else  
						ret.Add(new NhomHienThiItemBase { id = Guid.NewGuid().ToString(), name = NHOMHIENTHI, items = banitems });
				}
				return new OkResult(data: ret);
			}
			finally
			{
				db.Disconnect();
			}
		}

		private static DataTable TinhToanDanhSachBan(Database Db, string DCUAHANGID, string DKHUVUCID, int UITHIETKE,
			LoadTableMode mode, UserInfo LogUser)
		{
			DCUAHANGRow DVHClass = new DCUAHANGRow(DCUAHANGID);
			DVHClass.Db = Db;
			// TRANGTHAI comes from the T subquery, which includes only TDONHANG rows that have a
			// DBANID and still have DATHANHTOAN 0. It is 2 when SOLANINTAMTINH is above 0, 1
			// otherwise, and NULL when the DBAN has no such order. ISTABLE is 30 on every DBAN
			// row.
			string sql = @"SELECT 
    DBAN.ID, DBAN.DKHUVUCID, DBAN.NAME, ROOMADDRESS, IPCONGTACDEN, THUTULED, {0} AS NHOMHIENTHI, FONTNAME, FONTSIZE, BOLD, ITALIC, UNDERLINE, HASBORDER, BORDERWIDTH, BUTTONSHAPE, NUMCHAIRS, QUAY, POSLEFT, POSTOP, DBAN.WIDTH, DBAN.HEIGHT, FORECOLOR, DBAN.BACKCOLOR, 30 AS ISTABLE,
    COALESCE(DNHOMHIENTHI.DBIEUTUONGID,DKHUVUC.DBIEUTUONGID) AS DBIEUTUONGID, BANCAFE,
    DKHUVUC.DKHOHANGID, 0 AS SUACHUA, T.TRANGTHAI, SOLANINTAMTINH, DANGSUDUNG, T.TIMECREATED, T.NOTE, BATDAU, KETTHUC, TUTHAYDOIGIO
FROM DBAN 
INNER JOIN DKHUVUC ON DKHUVUC.ID=DKHUVUCID
LEFT OUTER JOIN DNHOMHIENTHI ON DNHOMHIENTHI.ID=DNHOMHIENTHIID
LEFT OUTER JOIN 
(
    SELECT DBANID, TIMECREATED, BATDAU, KETTHUC, TUTHAYDOIGIO, NOTE,
    COALESCE(SOLANINTAMTINH,0) AS SOLANINTAMTINH,
    CASE WHEN COALESCE(SOLANINTAMTINH,0)>0 THEN 2 ELSE 1 END AS TRANGTHAI,
    CASE WHEN COALESCE(DATHANHTOAN,0)=0 THEN 1 ELSE 0 END AS DANGSUDUNG
    FROM TDONHANG WHERE COALESCE(DBANID,'')<>'' AND COALESCE(DATHANHTOAN,0)=0
)T ON T.DBANID=DBAN.ID
WHERE DBAN.STATUS=30 AND DBAN.DCUAHANGID=@DCUAHANGID";
			string Field = "";
			// Default and DangSuDung modes cover the whole store and group by the DKHUVUC name.
			// Other modes restrict the list to one DKHUVUCID and group by the DNHOMHIENTHI name,
			// using an empty string for DBAN rows without a display group.
			if (mode == default(LoadTableMode) || mode == LoadTableMode.DangSuDung)
			{
				Field = "DKHUVUC.NAME";
                if (!LogUser.IsAdmin && DVHClass.PHANQUYENTAIKHOANTHEOKHUVUC == 30)
                {
                    sql += " AND DBAN.DKHUVUCID IN (SELECT DKHUVUCID FROM DTKTHEOKHUVUC WHERE SUSERID = '" + LogUser.UserId + "')";
                }
			}
			else
			{
				Field = "COALESCE(DNHOMHIENTHI.NAME,'')";
				sql += " AND DKHUVUCID=@DKHUVUCID";
			}
			// The DANH branch must return the same number and order of columns as the DBAN SELECT
			// for UNION ALL to work. It fills status and order columns with constants, sets
			// ISTABLE to 0, and always filters by @DKHUVUCID, even in store-wide modes.
			if (UITHIETKE == 30)
			{
				sql += Environment.NewLine + "UNION ALL" + Environment.NewLine;
				sql += @"SELECT
ID, DKHUVUCID, NAME, '', '', 0, '', FONTNAME, FONTSIZE, BOLD, ITALIC, UNDERLINE, HASBORDER, BORDERWIDTH, BUTTONSHAPE, 0, 0, POSLEFT, POSTOP, WIDTH, HEIGHT, FORECOLOR, BACKCOLOR, 0,
'', 0, '', 0, 0, 0, 0, CAST(NULL AS TIMESTAMP), '', CAST(NULL AS TIMESTAMP), CAST(NULL AS TIMESTAMP), 0
FROM DANH WHERE DANH.STATUS=30 AND DKHUVUCID=@DKHUVUCID";
			}
			// Wrapping the union in a derived table lets the state filter apply to both branches.
			// ChuyenBan keeps rows with TRANGTHAI null or 0. DangSuDung and SuDung keep 1 and 2,
			// which also drops every DANH row, since those carry TRANGTHAI 0. Other modes return
			// all rows.
			switch (mode)
			{
				case LoadTableMode.ChuyenBan:
					sql = "SELECT * FROM (" + sql + ")T WHERE COALESCE(TRANGTHAI,0)=0";
					break;
				case LoadTableMode.DangSuDung:
				case LoadTableMode.SuDung:
					sql = "SELECT * FROM (" + sql + ")T WHERE TRANGTHAI=1 OR TRANGTHAI=2";
					break;
			}
			// Format replaces {0} with the grouping column chosen above, so the query text must
			// not contain any other literal braces.
			sql = string.Format(sql, Field, DVHClass.SUDUNGTHEMOCUA);
			using (FbCommand cmd = Db.GetCommand(sql))
			{
				cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
                cmd.Parameters.Add("@DKHUVUCID", FbDbType.VarChar).Value = DKHUVUCID;
				DataTable ret = Db.GetTable(cmd);
				return ret;
			}
		}

		/// <summary>
		/// Zero maps to an empty string, so an unset color column yields "" rather than black. Any
		/// other value is read as ARGB; for example, -16777216 (opaque black) gives "#000000".
		/// </summary>
		private static string intToHexColor(int value, bool hover = false)
		{
			if (value == 0) return "";
			Color color = System.Drawing.Color.FromArgb(value);
			return colorToHexColor(color, hover);
		}

		/// <summary>
		/// Alpha is dropped: only R, G and B are written, each as two uppercase hex digits, so
		/// Color.Red gives "#FF0000". With hover set, the color is lightened first.
		/// </summary>
		private static string colorToHexColor(Color color, bool hover = false)
		{
			if (hover)
			{
				color = GetColorLighter(color);
			}
			return "#" + color.R.ToString("X2")
			+ color.G.ToString("X2")
			+ color.B.ToString("X2");
		}

		/// <summary>
		/// Keeps 65 percent of each channel and adds 35 percent of 255, truncated to an int. A
		/// channel of 100 becomes 65 + 89.25 = 154, and Color.Red becomes (255, 89, 89), which
		/// colorToHexColor writes as "#FF5959". The result is always opaque.
		/// </summary>
		public static Color GetColorLighter(Color color)
		{
			decimal percent = 0.65M;
			if (percent < 0 || percent > 1) return color;

			int R = (int)(percent * color.R + (1 - percent) * 255);
			int G = (int)(percent * color.G + (1 - percent) * 255);
			int B = (int)(percent * color.B + (1 - percent) * 255);
			return System.Drawing.Color.FromArgb(R, G, B);
		}

		/// <summary>
		/// Appends "\Images\erp" to the directory of the executing assembly. If GetParent returns
		/// null, the result is just "\Images\erp". CacheAnhBan writes here and LayDanhSachBan
		/// checks for files here, while clients get the URL form "/Images/erp/".
		/// </summary>
		private static string LayThuMucAnhUrl()
		{
			string ImagesPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location)?.ToString() + "\\Images\\erp";
			return ImagesPath;
		}

		/// <summary>
		/// Has no try/catch and no connection of its own: TaiDonHang opens and closes the
		/// connection, and any exception propagates to the caller.
		/// </summary>
		public BaseResult LoadDonHang(string Data, UserInfo LogUser)
		{
			LoadDonHangArg d = JsonConvert.DeserializeObject<LoadDonHangArg>(Data);
			LoadDonHangResult ret = TaiDonHang(ConvertTo.String(d.TDONHANGID), ConvertTo.String(d.DBANID), ConvertTo.String(d.DCUAHANGID), ConvertTo.String(d.Server), LogUser);
			return new OkResult(data: ret);
		}

		/// <summary>
		/// Loads one TDONHANG with its detail rows and the ParameterInfo option set the client
		/// needs to edit it. When TDONHANGID is empty but DBANID is set, the open order for that
		/// DBAN is looked up first. If none is found, it returns a new-order template: default
		/// header values, discount rates, time fields and default items.
		/// </summary>
		public LoadDonHangResult TaiDonHang(string TDONHANGID, string DBANID, string DCUAHANGID, string Server, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				if (TDONHANGID.Length == 0) TDONHANGID = DBANID.Length == 0 ? string.Empty : TDONHANG0Ae.LaySoHoaDon(db, DBANID, DCUAHANGID);
				DCUAHANGRow dvhRow = new DCUAHANGRow(DCUAHANGID);
				dvhRow.Db = db;
				string sql = @"SELECT
    TDONHANGCHITIET.ID, DMATHANGID, DMATHANG.CODE AS DMATHANG_CODE, DMATHANG.ANH, (SELECT NAME FROM DDONVITINH WHERE ID=TDONHANGCHITIET.DDONVITINHID) AS DDONVITINH_NAME,
    SLXUATCHUAQUYDOI, DONGIA, THANHTIEN, TILEGIAMGIA, TIENGIAMGIA, GIAMTHEOTIEN, HANSUDUNG, TDONHANGCHITIET.KICHTHUOC, COMBOID, COMBOPARENTID, COMBOSL, SLKHUYENMAI, GIOHATCOMBO,
    TDONHANGCHITIET.DDONVITINHID, TENHANG, DLOAIMATHANGID, KHUYENMAI, THUTU, TDONHANGCHITIET.NOTE, DLOAIDOID, TILETHUEMATHANG, TIENTHUEMATHANG,
    CASE WHEN DENGIO IS NOT NULL THEN 30 ELSE 0 END AS KHOA,
    DNHANVIEN1ID, DNHANVIEN2ID, DNHANVIEN3ID,
    (SELECT NAME FROM DNHANVIEN WHERE ID=DNHANVIEN1ID) AS DNHANVIEN1ID_NAME,
    (SELECT NAME FROM DNHANVIEN WHERE ID=DNHANVIEN2ID) AS DNHANVIEN2ID_NAME,
    (SELECT NAME FROM DNHANVIEN WHERE ID=DNHANVIEN3ID) AS DNHANVIEN3ID_NAME
FROM TDONHANGCHITIET INNER JOIN DMATHANG ON TDONHANGCHITIET.DMATHANGID = DMATHANG.ID
LEFT OUTER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID=DNHOMMATHANG.ID
WHERE TDONHANGID=@TDONHANGID AND COALESCE(XUATVATTU,0)=0 ORDER BY THUTU";
				// imagePath and imageNameNotFound come from Shared.LayThuMucAnh and are pasted
				// into the SQL as string literals by the ANH rewrite below.
				string imagePath, imageNameNotFound;
				Shared.LayThuMucAnh(db, DCUAHANGID, out imagePath, out imageNameNotFound);
				DKHUVUCRow tuKhuVucRow = null;
				sql = sql.Replace("DMATHANG.ANH", "CASE WHEN LOWER(DMATHANG.ANH) LIKE 'http://%' OR LOWER(DMATHANG.ANH) LIKE 'https://%' THEN DMATHANG.ANH ELSE CASE WHEN COALESCE(DMATHANG.ANH,'')='' THEN '" + imageNameNotFound + "' ELSE '" + imagePath + "' || '/' || DMATHANG.ANH END END AS ANH");
				
				DataTable dtItem;
				using (FbCommand cmd = db.GetCommand(sql))
				{
					// With an empty TDONHANGID this query returns no detail rows, so a new order
					// starts with an empty DataSource.
					cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
					dtItem = db.GetTable(cmd);
				}
				string DKHOHANGID = string.Empty;
				int LOAIGIA = TDONHANG0Ae.GetLoaiGiaMatHangTheoGio(db, TDONHANGID, DCUAHANGID, DBANID);
				MoHinhCuaHang mohinh = (MoHinhCuaHang)ConvertTo.Int(dvhRow.DMOHINHID);
				bool hasTime = false;
				// Time charges before payment (CoTienGio) apply to the KARAOKE and HOTEL models,
				// and SuDungTheMoCua follows the store flag. For HOTEL, both are switched off when
				// the DBAN has a BANCAFE other than 0.
				bool hasTimeBefore = mohinh == MoHinhCuaHang.KARAOKE || mohinh == MoHinhCuaHang.HOTEL;
				bool hasTimeAfter = dvhRow.SUDUNGTHEMOCUA == 30;
				if (DBANID.Length > 0)
				{
					DBANRow banRow = new DBANRow(DBANID);
					banRow.Db = db;
					if (mohinh == MoHinhCuaHang.HOTEL)
					{
						hasTimeBefore = hasTimeBefore && banRow.BANCAFE == 0;
						hasTimeAfter = hasTimeAfter && banRow.BANCAFE == 0;
					}

					tuKhuVucRow = new DKHUVUCRow(banRow.DKHUVUCID);
					tuKhuVucRow.Db = db;
					DKHOHANGID = tuKhuVucRow.DKHOHANGID;
					// Per-hour item pricing requires the DKHUVUC to have a DGIATHEOGIOID and both
					// TUGIO and DENGIO set. Without a DBANID, hasTime stays false.
					hasTime = tuKhuVucRow.DGIATHEOGIOID.Length > 0 && !tuKhuVucRow.IsNullValue(DKHUVUCInfo.TUGIO) && !tuKhuVucRow.IsNullValue(DKHUVUCInfo.DENGIO);
				}
				else
				{
					// Without a DBAN, DKHOHANGID comes from ThongTinCuaHang, which resolves the
					// user's default store when DCUAHANGID is empty.
					Dictionary<string, object> tmp = ThongTinCuaHang(DCUAHANGID, LogUser);
					DKHOHANGID = ConvertTo.String(tmp["DKHOHANGID"]);
				}
				sql = @"SELECT TDONHANG.*, 
(SELECT NAME FROM DKHACHHANG WHERE ID=DKHACHHANGID) AS DKHACHHANG_NAME,
(SELECT NAME FROM DNHANVIEN WHERE ID=DNHANVIENXUATID) AS DNHANVIENXUAT_NAME,
(SELECT NAME FROM DBANGGIA WHERE ID=DBANGGIAID) AS DBANGGIA_NAME,
(SELECT NAME FROM DXE WHERE ID=DXEID) AS DXE_NAME
FROM TDONHANG WHERE ID=@TDONHANGID";
				DataRow r;
				using (FbCommand cmd = db.GetCommand(sql))
				{
					cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
					r = db.GetFirstRow(cmd);
				}
				// GetDictionary returns every header column when the order exists. When no row was
				// found, it returns only BATDAU and BATDAUPHONGCUOI, set to the database clock.
				Dictionary<string, object> row = GetDictionary(db, r);
				// A new order gets defaults: LOAI 0, the computed LOAIGIA, the DBAN, the
				// warehouse, the store and the user's DNHANVIENID. Add does not clash here,
				// because the dictionary holds only the two time keys at this point.
				if (TDONHANGID.Length == 0)
				{
					row.Add("LOAI", 0);
					row.Add("LOAIGIA", LOAIGIA);
					row.Add("DBANID", DBANID);
					row.Add("DKHOXUATID", DKHOHANGID);
					row.Add("DCUAHANGID", DCUAHANGID);
					row.Add("DNHANVIENXUATID", LogUser.DNHANVIENID);
				}
				// Most options copy a DCUAHANG or SystemConfig flag compared with 30. ThanhToan,
				// ThayDoiGiaBan, ThayDoiGiamGia and part of KiemTraXoaGiamDo instead call
				// Shared.CanLogin with the matching Functions value.
				LoadDonHangResult data = new LoadDonHangResult
				{
					ID = TDONHANGID,
					Row = row,
					DataSource = dtItem,
					Info = new ParameterInfo
					{
						DoiTraHangTheoDon = dvhRow.DOITRAHANGTHEODON == 30,
						GopChungGiamGia = dvhRow.GOPCHUNGGIAMGIA == 30,
						NhapSoLuongTangGiam = dvhRow.NHAPSOLUONGTANGGIAM == 30,
						HienThue = dvhRow.COTHUESUAT == 30 || SystemConfig.ThueTheoTungMatHang == 30,
						CoTienGio = hasTimeBefore,
						SuDungTheMoCua = hasTimeAfter,
						LamTronTien = (int)dvhRow.LAMTRONTIENBILL,
						HienPhiVanChuyen = dvhRow.COPHIVANCHUYEN == 30,
						CoKhuyenMaiTuDong = dvhRow.COKHUYENMAITUDONG > 0,	//Tự động áp khuyến mãi
						HienThiCuaSoNhapSoLuong = dvhRow.NHAPSOLUONGNHIEUDVT == 30,
						SuDungNhieuDonViTinh = SystemConfig.SuDungNhieuDonViTinh == 30,
						CoGiaMatHangTheoGio = hasTime,
						HangCoKichThuoc = dvhRow.HANGCOKICHTHUOC == 30,
                        HangCoHanDung = dvhRow.HANGCOHANDUNG == 30,
						NhapMotMatHangNhieuLanTrongPhieu = dvhRow.NHAPNHIEULANTRONGPHIEU == 30,
                        CachChonGioTinhGia = dvhRow.GIOTINHGIAMATHANG,
						HienThiXacNhanThanhToan = dvhRow.XACNHANTHANHTOAN == 30,
						HienGiamGia = dvhRow.SUDUNGGIAMGIA == 30,
						HienGiamGiaKhac = dvhRow.COPHIGIAMGIAKHAC == 30,
						HienPhiDichVu = dvhRow.COPHIDICHVU == 30,
						CoMatHangCanInCheBien = false,
						TuDongInPhaChe = dvhRow.TUDONGINPHACHE == 30,
						CoInPhaChe = dvhRow.COINPHACHE == 30,
                        LuaChonVoucherTuDanhSach = dvhRow.LUACHONTUDANHSACH == 30,
                        KiemTraXoaGiamDo = ((mohinh == MoHinhCuaHang.HOTEL || mohinh == MoHinhCuaHang.KARAOKE || mohinh == MoHinhCuaHang.POS) && dvhRow.GIAMXOADONHAPPASS == 30) || !Shared.CanLogin(db, LogUser, Functions.XoaGiamDoSauInPhaChe),
                        QuyDoi1DiemSangTien = SystemConfig.QuyDoi1DiemSangTien,
						SuDungNhieuBangGia = (mohinh == MoHinhCuaHang.HOTEL || mohinh == MoHinhCuaHang.KARAOKE) && dvhRow.CHOPHEPDUNGNHIEUBANGGIATRENBILL == 30,
						IpMayChuDichVuIn = Shared.FormatUrl(dvhRow.IPMAYCHUDICHVUIN),
						InCheBienTrenApp = dvhRow.INCHEBIENTRENAPP > 0,
						InHoaDonTrenApp = dvhRow.INHOADONTRENAPP > 0,
						ChoPhepInTamTinh = dvhRow.CHOPHEPINTAMTINH == 30,
						BatBuocInBill = dvhRow.BATBUOCIN == 30,
                        BatBuocChonKhachHang = dvhRow.BATBUOCCHONKHACHHANG == 30,
                        BatBuocChonSale = dvhRow.BATBUOCCHONSALE == 30,
                        KichHoatLuuVetHoatDong = SystemConfig.KichHoatLuuVetHoatDong == 30,
						ThueTheoTungMatHang = SystemConfig.ThueTheoTungMatHang == 30,
						SuDungGiaTheoKhach = dvhRow.SUDUNGGIATHEOKHACH == 30,
						IsAdmin = LogUser.IsAdmin,
						ThanhToan = Shared.CanLogin(db, LogUser, Functions.ThanhToan),
						ThayDoiGiaBan = Shared.CanLogin(db, LogUser, Functions.ThayDoiGiaBan),
						ThayDoiGiamGia = Shared.CanLogin(db, LogUser, Functions.ThayDoiGiamGia) && dvhRow.SUDUNGGIAMGIA == 30
					}
				};
				// CoMatHangCanInCheBien starts false. It is recomputed only when the store has
				// both COINPHACHE and TUDONGINPHACHE at 30, becoming true when LayMatHangCanIn
				// returns any row.
				if (dvhRow.COINPHACHE == 30 && dvhRow.TUDONGINPHACHE == 30)
				{
					DataTable dt = TDONHANG0Ae.LayMatHangCanIn(db, TDONHANGID);
					data.Info.CoMatHangCanInCheBien = dt != null && dt.Rows.Count > 0;
				}
				// The defaults below use AddKey rather than Add, because the dictionary may
				// already hold BATDAU from GetDictionary and Add would throw on a duplicate key.
				if (TDONHANGID.Length == 0)
				{
					bool hienGiamGia = dvhRow.SUDUNGGIAMGIA == 30;
					bool hienGiamGiaKhac = dvhRow.COPHIGIAMGIAKHAC == 30;
					bool hienPhiDichVu = dvhRow.COPHIDICHVU == 30;
					bool hienThue = dvhRow.COTHUESUAT == 30;

					//Giảm giá
					decimal TILEGIAMGIA, TILEGIAMGIAGIO, TILEGIAMGIATONG, PHUTKHUYENMAI, TILEKHUYENMAIPHUTDAU;
					int COKHUYENMAI;
					TDONHANG0Ae.LayTileGiamGia(db,
						dvhRow, out TILEGIAMGIA, out TILEGIAMGIAGIO, out TILEGIAMGIATONG, out PHUTKHUYENMAI, out TILEKHUYENMAIPHUTDAU, out COKHUYENMAI);

					// COKHUYENMAI is always written. The three discount rates are written only
					// when SUDUNGGIAMGIA is 30, so the keys are absent otherwise.
					AddKey(data.Row, "COKHUYENMAI", COKHUYENMAI);
					if (hienGiamGia)
					{
						AddKey(data.Row, "TILEGIAMGIA", TILEGIAMGIA);
						AddKey(data.Row, "TILEGIAMGIAGIO", TILEGIAMGIAGIO);
						AddKey(data.Row, "TILEGIAMGIATONG", TILEGIAMGIATONG);
					}

					if (hienGiamGiaKhac) AddKey(data.Row, "TILEKHAC", dvhRow.MACDINHPHIGIAMGIA);
					if (hienPhiDichVu) AddKey(data.Row, "TILEPHIDICHVU", dvhRow.MACDINHPHIDICHVU);
					if (hienThue) AddKey(data.Row, "TILETHUE", dvhRow.MACDINHTHUESUAT);
					// For time-billed models, the start and end times are offset from the database
					// clock by the store's minute settings. At 10:00, with TUDONGDOIGIOVAOVETRUOC
					// 5 and TUDONGDOIGIORAVESAU 10, BATDAU and BATDAUPHONGCUOI become 09:55 and
					// KETTHUC becomes 10:10. The DBAN's price settings come from GetCachTinhGia.
					if (data.Info.CoTienGio)
					{
						int CACHTINHGIA;
						decimal TIENMOBAN, DONGIA;
                        string DGIATHEOGIOID;
						TDONHANG0Ae.GetCachTinhGia(db, DBANID, out CACHTINHGIA, out TIENMOBAN, out DONGIA, out DGIATHEOGIOID);
						DateTime currentTime = db.DbDateTime;

						DateTime dkhuvucTUGIO = currentTime.AddMinutes(-dvhRow.TUDONGDOIGIOVAOVETRUOC);
						DateTime dkhuvucDENGIO = currentTime.AddMinutes(dvhRow.TUDONGDOIGIORAVESAU);
						AddKey(data.Row, "BATDAU", dkhuvucTUGIO);
						AddKey(data.Row, "KETTHUC", dkhuvucDENGIO);
						AddKey(data.Row, "BATDAUPHONGCUOI", dkhuvucTUGIO);
						AddKey(data.Row, "CACHTINHGIA", CACHTINHGIA);
						AddKey(data.Row, "TIENMOBAN", TIENMOBAN);
						AddKey(data.Row, "DONGIA", DONGIA);
						AddKey(data.Row, "DBANGGIAID", DGIATHEOGIOID);
						AddKey(data.Row, "PHUTKHUYENMAI", PHUTKHUYENMAI);
						AddKey(data.Row, "TILEKHUYENMAIPHUTDAU", TILEKHUYENMAIPHUTDAU);
					}
					if (DBANID.Length > 0 && TDONHANGID.Length == 0)
					{
						data.MacDinh = TDONHANG0Ae.ThemMatHangMacDinh(db, dvhRow, tuKhuVucRow, LOAIGIA);
						if (data != null && data.MacDinh != null)
						{
							foreach (DataRow macDinhRow in data.MacDinh.Rows)
							{
								string anh = macDinhRow["ANH"].ToString();
								if (anh.Length > 0)
								{
									if (anh.StartsWith("http://"))
									{
										continue;
									}
									anh = imagePath + "/" + anh;
								}
								else
								{
									anh = imageNameNotFound;
								}
								  
								macDinhRow["ANH"] = anh;
							}
						}
					}
				}
				return data;
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Inserts the key or overwrites its value, so writing the same default twice never throws.
		/// </summary>
		void AddKey(Dictionary<string, object> dic, string key, object value)
		{
			if (dic.ContainsKey(key)) dic[key] = value;
			else dic.Add(key, value);
		}

		/// <summary>
		/// Copies every column of r by name. For a null row it seeds only the two start-time keys
		/// with the database clock, which gives a new order its starting time.
		/// </summary>
		private Dictionary<string, object> GetDictionary(Database Db, DataRow r)
		{
			Dictionary<string, object> ret = new Dictionary<string, object>();
			if (r != null)
			{
				foreach (DataColumn c in r.Table.Columns)
				{
					ret.Add(c.ColumnName, r[c.ColumnName]);
				}
			}
			else
			{
				DateTime date = Db.DbDateTime;
				ret.Add(TDONHANGInfo.BATDAU.ToString(), date);
				ret.Add(TDONHANGInfo.BATDAUPHONGCUOI.ToString(), date);
			}
			return ret;
		}

		/// <summary>
		/// Item lookup grid. TaiMatHangSql builds the base command; an optional DNHOMMATHANGID
		/// filter and a LIKE search on CODE or NAME are then appended, and DataGridViewSourceConfig
		/// runs it with DMATHANG.CODE and the grid request. The search text is wrapped as "%text%",
		/// so "ca" matches any code or name containing "ca".
		/// </summary>
		public BaseResult SearchMatHang(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
				GetGridDataParamInfo i = p.info;
				string server = ConvertTo.String(i.customData["Server"]);
				string DCUAHANGID = ConvertTo.String(i.customData["DCUAHANGID"]);

				// The returned command already ends in a WHERE clause, which is why each filter
				// here begins with " AND".
				using (FbCommand cmd = TaiMatHangSql(db, server, DCUAHANGID))
				{
					if (i.customData != null)
					{
						string DNHOMMATHANGID = ConvertTo.String(i.customData["DNHOMMATHANGID"]);
						if (DNHOMMATHANGID.Length > 0)
						{
							cmd.CommandText += " AND DNHOMMATHANGID=@DNHOMMATHANGID";
							cmd.Parameters.Add("@DNHOMMATHANGID", FbDbType.VarChar).Value = DNHOMMATHANGID;
						}
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							cmd.CommandText += " AND (DMATHANG.CODE LIKE @LOC OR DMATHANG.NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
					}
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "DMATHANG.CODE", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		private FbCommand TaiMatHangSql(Database Db, string Server, string DCUAHANGID)
		{
			DCUAHANGRow dchRow = new DCUAHANGRow(DCUAHANGID);
			dchRow.Db = Db;
			FbCommand cmd = Db.GetCommand("");
            string sql = "SELECT DMATHANG.ID, DMATHANG.CODE, DMATHANG.NAME, DDONVITINHID, DDONVITINHVUAID, DDONVITINHLONID, DLOAIMATHANGID, GIATHEOTHOIGIA, THUEMACDINH,\r\nDMATHANG.ANH, KICHTHUOC, COHANDUNG, DLOAIDOID, GIOCOMBO, MACDINHGIAMGIA, MACDINHGIAMTIEN, {0}\r\n(SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHID) AS DDONVITINH_NAME,\r\n(SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHVUAID) AS DDONVITINHVUA_NAME,\r\n(SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHLONID) AS DDONVITINHLON_NAME\r\nFROM DMATHANG LEFT OUTER JOIN DNHOMMATHANG ON DNHOMMATHANG.ID=DMATHANG.DNHOMMATHANGID";
			List<string> prices = new List<string>() { DMATHANGInfo.GIABAN.ToString(), DMATHANGInfo.GIABAN2.ToString(), DMATHANGInfo.GIABAN3.ToString(), DMATHANGInfo.GIABAN4.ToString(),
				DMATHANGInfo.GIABAN5.ToString(), DMATHANGInfo.GIABAN6.ToString(), DMATHANGInfo.GIABAN7.ToString() };
			// For each price name P, adds "P,PVUA,PLON", joining the groups with commas. A
			// trailing comma lets the list sit before the subselects that follow {0} in the
			// SELECT.
			string str1 = "";
			foreach (string s in prices)
			{
				if (str1.Length > 0) str1 += ",";
				str1 += "" + s + "," + s + "VUA," + s + "LON";
			}
			str1 += ",";

			sql = string.Format(sql, str1);
			string imagePath, imageNameNotFound;
			Shared.LayThuMucAnh(Db, DCUAHANGID, out imagePath, out imageNameNotFound);

			sql = sql.Replace("DMATHANG.ANH", "CASE WHEN LOWER(DMATHANG.ANH) LIKE 'http://%' OR LOWER(DMATHANG.ANH) LIKE 'https://%' THEN DMATHANG.ANH ELSE CASE WHEN COALESCE(DMATHANG.ANH,'')='' THEN '" + imageNameNotFound + "' ELSE '" + imagePath + "' || '/' || DMATHANG.ANH END END AS ANH");
			// Always excludes the DMATHANG with ID 'KM' and items whose DLOAIMATHANGID equals
			// LoaiMatHangIds.NguyenVatLieu, while keeping items with no type.
			string where = "DMATHANG.STATUS=30 AND DMATHANG.ID<>'KM' AND (COALESCE(DMATHANG.DLOAIMATHANGID, '')='' OR COALESCE(DMATHANG.DLOAIMATHANGID, '') <> '" + LoaiMatHangIds.NguyenVatLieu + "')";
			// When SystemConfig.CacCuaHangBanMatHangKhacNhau is 30, every bit set in the store's
			// BITCODE must also be set in the item's BITCODE. A store with 4 keeps an item with 5
			// (4 & 5 = 4) but drops one with 3 (4 & 3 = 0).
			if (SystemConfig.CacCuaHangBanMatHangKhacNhau == 30)
			{
				where += " AND @BITCODE & DMATHANG.BITCODE = @BITCODE";
				cmd.Parameters.Add("@BITCODE", FbDbType.Integer).Value = dchRow.BITCODE;
			}
			where += " AND EXISTS (SELECT * FROM DNHOMMATHANG WHERE DNHOMMATHANGID = DNHOMMATHANG.ID AND COALESCE(AN, 0) = 0)";
			sql += " WHERE " + where;
			cmd.CommandText = sql;
			return cmd;
		}

		/// <summary>
		/// DNHOMMATHANG lookup grid with an optional LIKE search on CODE or NAME. When the
		/// SystemConfig flag is 30, the same BITCODE containment rule as for items applies. The ANH
		/// column is rewritten into a full image path.
		/// </summary>
		public BaseResult SearchNhomHang(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
					string sql = "SELECT ID, CODE, NAME, ANH FROM DNHOMMATHANG WHERE STATUS=30";
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							sql += " AND (CODE LIKE @LOC OR NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
					}
					string Server = ConvertTo.String(i.customData["Server"]);
					string DCUAHANGID = ConvertTo.String(i.customData["DCUAHANGID"]);

					DCUAHANGRow dchRow = new DCUAHANGRow(DCUAHANGID);
					dchRow.Db = db;
					if (SystemConfig.CacCuaHangBanMatHangKhacNhau == 30)
					{
						sql += " AND (BITCODE & @BITCODE = @BITCODE)";
						cmd.Parameters.Add("@BITCODE", FbDbType.BigInt).Value = dchRow.BITCODE;
					}

					string imagePath, imageNameNotFound;
					Shared.LayThuMucAnh(db, DCUAHANGID, out imagePath, out imageNameNotFound);
					// This Replace changes every "ANH" in the SQL text, so no clause added before
					// it may contain those three letters.
					sql = sql.Replace("ANH", "CASE WHEN LOWER(ANH) LIKE 'http://%' OR LOWER(ANH) LIKE 'https://%' THEN ANH ELSE CASE WHEN COALESCE(ANH,'')='' THEN '" + imageNameNotFound + "' ELSE '" + imagePath + "' || '/' || ANH END END AS ANH");
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Customer lookup grid. The search text is matched against CODE, NAME, DIACHI and
		/// DIENTHOAI joined with OR. Customers are limited to the requested store only when
		/// SystemConfig.CacCuaHangChungKhachHang is 0. Both filters are skipped when customData is
		/// null.
		/// </summary>
		public BaseResult SearchKhachHang(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
                    List<string> fields = new List<string>() { DKHACHHANGInfo.CODE.ToString(), DKHACHHANGInfo.NAME.ToString(), DKHACHHANGInfo.DIACHI.ToString(), DKHACHHANGInfo.DIENTHOAI.ToString() };
					string sql = "SELECT ID, CODE, NAME, DIACHI, DIENTHOAI, DGIAMATHANGID FROM DKHACHHANG WHERE STATUS=30";
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							string locCondition = "";
							// Builds one "LIKE @LOC" test per name in fields, joined with " OR ",
							// all sharing the single @LOC parameter.
							foreach (string f in fields)
							{
								if (locCondition.Length > 0) locCondition += " OR ";
								locCondition += f + " LIKE @LOC";
							}
							if (locCondition.Length > 0) sql += " AND (" + locCondition + ")";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
						if (SystemConfig.CacCuaHangChungKhachHang == 0)
						{
							sql += " AND DCUAHANGID = @DCUAHANGID";
							cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = ConvertTo.String(i.customData["DCUAHANGID"]);
						}
					}
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// DNHANVIEN lookup grid. THUONGTRU and DIENTHOAILIENLAC are aliased to DIACHI and
		/// DIENTHOAI, so rows have the same columns as the customer search. The store filter is
		/// applied only when customData is present.
		/// </summary>
		public BaseResult SearchNhanVien(string Data, UserInfo LogUser)
		{
            Database db = Config.Db.Copy();
            try
            {
                using (FbCommand cmd = db.GetCommand(""))
                {
                    GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
                    GetGridDataParamInfo i = p.info;
                    string sql = "SELECT ID, CODE, NAME, THUONGTRU AS DIACHI, DIENTHOAILIENLAC AS DIENTHOAI FROM DNHANVIEN WHERE STATUS=30";
                    if (i.customData != null)
                    {
                        string loc = ConvertTo.String(i.customData["Loc"]);
                        if (!string.IsNullOrEmpty(loc))
                        {
                            sql +=  " AND (CODE LIKE @LOC OR NAME LIKE @LOC)";
                            cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
                        }
                        sql += " AND DCUAHANGID = @DCUAHANGID";
                        cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = ConvertTo.String(i.customData["DCUAHANGID"]);
                    }
                    cmd.CommandText = sql;
                    DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
                    return new GridDataResult(info.ToResult());
                }
            }
            finally
            {
                db.Disconnect();
            }
		}

        /// <summary>
        /// Store lookup grid. Non-admins see only DCUAHANG rows linked to them in
        /// TNGUOIDUNGTHEOCUAHANG; admins see every row with STATUS 30.
        /// </summary>
        public BaseResult SearchCuaHang(string Data, UserInfo LogUser)
        {
            Database db = Config.Db.Copy();
            try
            {
                using (FbCommand cmd = db.GetCommand(""))
                {
                    GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
                    GetGridDataParamInfo i = p.info;
                    string sql = "SELECT ID, CODE, NAME, DMOHINHID, DKHOHANGID FROM DCUAHANG WHERE STATUS=30";
                    if (i.customData != null)
                    {
                        string loc = ConvertTo.String(i.customData["Loc"]);
                        if (!string.IsNullOrEmpty(loc))
                        {
                            sql += " AND (CODE LIKE @LOC OR NAME LIKE @LOC)";
                            cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
                        }
                    }
                    if (!LogUser.IsAdmin)
                    {
                        sql += " AND EXISTS (SELECT * FROM TNGUOIDUNGTHEOCUAHANG WHERE DCUAHANGID=DCUAHANG.ID AND SUSERID='" + LogUser.UserId + "')";
                    }
                    cmd.CommandText = sql;
                    DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
                    return new GridDataResult(info.ToResult());
                }
            }
            finally
            {
                db.Disconnect();
            }
        }

		/// <summary>
		/// DKHOHANG lookup for one store. The store parameter is bound before the optional name
		/// search is appended.
		/// </summary>
		public BaseResult SearchKhoHang(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
                    string DCUAHANGID = ConvertTo.String(i.customData["DCUAHANGID"]);
					string sql = "SELECT ID, NAME FROM DKHOHANG WHERE STATUS=30 AND DCUAHANGID=@DCUAHANGID";
					cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							sql += " AND (NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
					}
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Returns every active DLOAIDO sorted by NAME, with TILEGIAM fixed at 0. The request data
		/// is not read.
		/// </summary>
		public BaseResult SearchLoaiDo(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				DataTable dt = db.GetTable("SELECT ID, NAME, 0 AS TILEGIAM FROM DLOAIDO WHERE STATUS=30 ORDER BY NAME");
				return new OkResult(data: dt);
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// DGIAMATHANG rows with a non-empty TRUONG. With customData present, a row is kept only
		/// when all of its BITCODE bits are set in the store's GIAMATHANG. A GIAMATHANG of 6 keeps
		/// BITCODE 2 (6 &amp; 2 = 2) but drops 1 (6 &amp; 1 = 0). This is the reverse direction of
		/// the item filter, where the store's bits must be inside the item's.
		/// </summary>
		public BaseResult SearchLoaiGia(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
					string sql = "SELECT ID, ID AS CODE, NAME FROM DGIAMATHANG WHERE STATUS=30 AND COALESCE(TRUONG,'')<>''";
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							sql += " AND (NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
						string DCUAHANGID = ConvertTo.String(i.customData["DCUAHANGID"]);
						DCUAHANGRow dchRow = new DCUAHANGRow(DCUAHANGID);
						dchRow.Db = db;
						sql += " AND BIN_AND(BITCODE, @BITCODE) = BITCODE";
						cmd.Parameters.Add("@BITCODE", FbDbType.BigInt).Value = dchRow.GIAMATHANG;
					}
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Lists DBANGGIA rows linked to the requested DKHUVUC through DBANGGIATHEOKHUVUC, with an
		/// optional name search.
		/// </summary>
		public BaseResult SearchBangGia(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
					string sql = "SELECT ID, '' AS CODE, NAME FROM DBANGGIA WHERE STATUS=30 AND EXISTS (SELECT * FROM DBANGGIATHEOKHUVUC WHERE DKHUVUCID=@DKHUVUCID AND DBANGGIAID=DBANGGIA.ID)";
					string DKHUVUCID = "{0}";
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							sql += " AND (NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
						DKHUVUCID = ConvertTo.String(i.customData["DKHUVUCID"]);
					}
					cmd.Parameters.Add("@DKHUVUCID", FbDbType.VarChar).Value = DKHUVUCID;
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// DXE lookup grid with an optional name search; CODE is returned as an empty string so
		/// rows fit the same grid shape.
		/// </summary>
		public BaseResult SearchXe(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
				using (FbCommand cmd = db.GetCommand(""))
				{
					GridDataParamInfo p = JsonConvert.DeserializeObject<GridDataParamInfo>(Data);
					GetGridDataParamInfo i = p.info;
					string sql = "SELECT ID, '' AS CODE, NAME FROM DXE WHERE STATUS=30";
					if (i.customData != null)
					{
						string loc = ConvertTo.String(i.customData["Loc"]);
						if (!string.IsNullOrEmpty(loc))
						{
							sql += " AND (NAME LIKE @LOC)";
							cmd.Parameters.Add("@LOC", FbDbType.VarChar).Value = "%" + loc + "%";
						}
					}
					cmd.CommandText = sql;
					DataGridViewSourceConfig info = new DataGridViewSourceConfig(db, cmd, "NAME", i);
					return new GridDataResult(info.ToResult());
				}
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// Saves an order from the client in stages. It applies header fields, checks concurrency,
		/// and writes the header and detail rows. It then logs activity and, for payment modes,
		/// closes the order, posts materials and clears kitchen print rows. Finally it reloads the
		/// order (or returns an empty result when paid) and attaches print data; every early return
		/// is an ErrorResult with a user message.
		/// </summary>
		public BaseResult DoSave(string Data, UserInfo LogUser)
		{
            Database db = Config.Db.Copy();
            try
            {
                SaveDonHangInfoArg d = JsonConvert.DeserializeObject<SaveDonHangInfoArg>(Data);
                SaveDonHangInfo e = d.e;
                string TDONHANGID = ConvertTo.String(e.ID);
                // An empty ID marks a new order. This decides the header defaults, the open-order
                // check on the DBAN and the MoBan log entry.
                bool insMode = TDONHANGID.Length == 0;
                string DBANID = "";
                string LastSaveID = "";
                TDONHANGRow tdonhangClass = new TDONHANGRow(TDONHANGID);
                tdonhangClass.Db = db;
                // An order already marked DATHANHTOAN 30 can be saved again only when ModeQuanLy
                // is set.
                if (tdonhangClass.DATHANHTOAN == 30 &&  !e.ModeQuanLy) 
                {
                    return new ErrorResult("HÓA ĐƠN ĐÃ THANH TOÁN HOẶC HỦY TỪ TÀI KHOẢN KHÁC");
                }
                // Every mapped field except LASTSAVEID is written straight into the row, with null
                // becoming DBNull. LASTSAVEID is held back for the concurrency check.
                foreach (Map m in e.Maps)
                {
                    if (m.Field != "LASTSAVEID")
                    {
                        tdonhangClass[m.Field] = m.Value == null ? DBNull.Value : m.Value;
                        if (m.Field == "DBANID") DBANID = ConvertTo.String(m.Value);
                    }
                    else LastSaveID = ConvertTo.String(m.Value);
                }
                // The client must send back the LASTSAVEID it loaded; if another save has changed
                // it since, the request fails. A new GUID is then assigned, so the next save must
                // present this one.
                if (LastSaveID != tdonhangClass.LASTSAVEID)
                {
                    return new ErrorResult("HÓA ĐƠN ĐÃ THAY ĐỔI VUI LÒNG TẢI LẠI");
                }
                tdonhangClass.LASTSAVEID = Guid.NewGuid().ToString();
                // A new order on a DBAN that already has an open order, as found by LaySoHoaDon,
                // is rejected with a message naming the DBAN.
                if (insMode && DBANID.Length > 0)
                {
                    string TDONHANGID1 = TDONHANG0Ae.LaySoHoaDon(db, DBANID, tdonhangClass.DCUAHANGID);
                    if (TDONHANGID1.Length > 0)
                    {
                        DBANRow banRow = new DBANRow(DBANID);
                        banRow.Db = db;
                        return new ErrorResult(string.Format("BÀN {0} ĐÃ ĐƯỢC MỞ TỪ MÁY KHÁC",banRow.NAME));
                    }
                }
                DataTable dt = Shared.ExtractTable(e.DataSource);
                SaveType mode = (SaveType)e.SaveType;
                // Only SAVE_THANHTOAN_IN and SAVE_THANHTOAN_KHONGIN close the order; every other
                // mode leaves it open.
                bool dathanhtoan = mode == SaveType.SAVE_THANHTOAN_IN || mode == SaveType.SAVE_THANHTOAN_KHONGIN;

                DCUAHANGRow DVHClass = new DCUAHANGRow(tdonhangClass.DCUAHANGID);
                DVHClass.Db = db;
                // A new order gets LOAI 0, MODE 1 and the transaction date from
                // Shared.LayNgayGiaoDich. Its NAME is generated from the SFORM NOTEMPLATE after
                // "(CH)" is replaced by the store CODE. DKHOXUATID is taken from the DBAN's
                // DKHUVUC.
                if (insMode)
                {
                    tdonhangClass.LOAI = 0;
                    tdonhangClass.MODE = 1;
                    tdonhangClass.NGAY = Shared.LayNgayGiaoDich(db, DVHClass.ID);
                    tdonhangClass.NGAYLAP = tdonhangClass.NGAY;
                    string SoPhieuNhap = db.GetFirstFieldString("SELECT NOTEMPLATE FROM SFORM WHERE STABLEDESCID='f90c1630-51d7-41b5-9757-ff4bc96e2b70' AND LOAI=0 AND FORMTYPE=0");
                    SoPhieuNhap = SoPhieuNhap.Replace("(CH)", DVHClass.CODE);
                    tdonhangClass.NAME = Shared.GenSoHoaDon(db, tdonhangClass.NGAY, SoPhieuNhap, "TDONHANG", "NAME", "NGAY", "");
                    if (tdonhangClass.DBANID.Length > 0)
                    {
                        DBANRow banRow = new DBANRow(tdonhangClass.DBANID);
                        banRow.Db = db;
                        tdonhangClass.DKHOXUATID = new DKHUVUCRow(banRow.DKHUVUCID).DKHOHANGID;
                    }
                }
                string ret = "";
                // UpdateDetail receives the header amounts and the client detail table. A
                // non-empty ret message aborts before the header is saved. The amount argument
                // takes TONGCONG, removes TIENGIO and adds back TIENGIAMGIAGIO.
                TDONHANG0Ae.UpdateDetail(true, tdonhangClass.DBANID,
                    tdonhangClass.DKHOXUATID, tdonhangClass.TONGCONG - tdonhangClass.TIENGIO + tdonhangClass.TIENGIAMGIAGIO, tdonhangClass.DOITRA, tdonhangClass.TILEGIAMGIA, tdonhangClass.TILEPHIDICHVU, tdonhangClass.TILETHUE,
                    dt, dathanhtoan, 
                    out ret, tdonhangClass.PHIVANCHUYEN, tdonhangClass.NGAY);
                if (ret.Length > 0)
                {
                    return new ErrorResult(ret);
                }

                DataTable dttdonhangChiTiet;
                // Reads the stored detail rows before anything is written. This snapshot supplies
                // the column list for copying and the IDs checked for deletion. Because it is
                // taken first, detail rows inserted below are not in it, so the deletion check
                // cannot remove them.
                using (FbCommand selCmd = db.GetCommand("SELECT * FROM TDONHANGCHITIET WHERE TDONHANGID=@TDONHANGID"))
                {
                    selCmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = tdonhangClass.ID;
                    dttdonhangChiTiet = db.GetTable(selCmd);
                }

                // After Update, tdonhangClass.ID is the key used for the detail rows, the logs and
                // the reload, including for a newly inserted order.
                tdonhangClass.DATHANHTOAN = dathanhtoan ? 30 : 0;
                tdonhangClass.Update();
                TDONHANGID = tdonhangClass.ID;
                string BanName = tdonhangClass.DBANID.Length > 0 ? new DBANRow(tdonhangClass.DBANID).NAME : string.Empty;

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        TDONHANGCHITIETRow structItem = new TDONHANGCHITIETRow(row);
                        structItem.Db = db;
                        // Client rows whose ID starts with ":" are treated as new by passing an
                        // empty ID; other IDs load the stored row. Only columns present in both
                        // the snapshot and the client table are copied. ID is skipped so the
                        // stored key is not overwritten.
                        string rowID = structItem.ID.StartsWith(":") ? string.Empty : structItem.ID;
                        TDONHANGCHITIETRow qRow = new TDONHANGCHITIETRow(rowID);
                        qRow.Db = db;

						foreach (DataColumn column in dttdonhangChiTiet.Columns)
						{
							if (dt.Columns.Contains(column.ColumnName))
							{
                                if (column.ColumnName == TDONHANGInfo.ID.ToString())
                                {
                                    continue;
                                }
                                qRow[column.ColumnName] = row[column.ColumnName];
							}
						}
                        // NGAYTHUCHIEN and TDONHANGID are always taken from the header, overriding
                        // any client value on the line.
                        qRow.NGAYTHUCHIEN = tdonhangClass.NGAY;
                        qRow.TDONHANGID = tdonhangClass.ID;
                        qRow.Update();
                    }
                }
                // An empty or missing client table deletes every detail line of the order.
                // Otherwise, only stored lines whose ID is absent from the client table are
                // deleted. With stored lines A, B, C and client lines A, C and ":1", only B is
                // deleted.
                if (dt == null || dt.Rows.Count == 0)
                {
                    using (FbCommand delCmd = db.GetCommand("DELETE FROM TDONHANGCHITIET WHERE TDONHANGID=@TDONHANGID"))
                    {
                        delCmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
                        delCmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    foreach (DataRow row in dttdonhangChiTiet.Rows)
                    {
                        string id = row["ID"].ToString();
                        if (dt.Select("ID='" + id + "'").Length == 0)
                        {
                            db.ExecSql("DELETE FROM TDONHANGCHITIET WHERE ID='" + id + "'");
                        }
                    }
                }

                // Activity logging runs only when SystemConfig.KichHoatLuuVetHoatDong is 30. A new
                // order records a MoBan entry. Each client history row is copied into
                // TLUUVETHOATDONG, with the server time, user, order and "Mobile" overriding the
                // client values.
                if (SystemConfig.KichHoatLuuVetHoatDong == 30)
                {
                    if (insMode)
                    {
                        string luuvetstring = BanName.Length > 0 ? "Mở bàn " + BanName + ", tạo hóa đơn " : "Tạo hóa đơn ";
                        TDONHANG0Ae.Track(db, LogUser, LoaiLuuVet.MoBan, db.DbDateTime, luuvetstring + tdonhangClass.NAME, BanName, tdonhangClass.NAME, tdonhangClass.DCUAHANGID, tdonhangClass.ID, "Mobile");
                    }
                    if (d.LuuVetArg != null)
                    {
                        DataTable dtHistory = Shared.ExtractTable(d.LuuVetArg);
                        foreach (DataRow row in dtHistory.Rows)
                        {
                            TLUUVETHOATDONGRow r = new TLUUVETHOATDONGRow();
                            r.Db = db;
                            foreach (DataColumn col in row.Table.Columns)
                            {
                                object value = row[col.ColumnName];
                                // String values are cut to 255 characters before assignment, so a
                                // 300-character value is stored as its first 255.
                                if (col.DataType == typeof(string))
                                {
                                    string sValue = ConvertTo.String(value);
                                    value = sValue.Length > 255 ? sValue.Substring(0, 255) : sValue;
                                }
                                r[col.ColumnName] = value;
                            }
                            r.GIOMAYCHU = db.DbDateTime;
                            r.NGAY = r.GIOMAYCHU.Date;
                            r.TAIKHOAN = LogUser.UserName;
                            r.NAME = tdonhangClass.NAME;
                            r.DCUAHANGID = tdonhangClass.DCUAHANGID;
                            r.DONHANGID = tdonhangClass.ID;
                            r.CHUCNANG = "Mobile";
                            r.Update();
                        }
                    }
                }
                // Closing reloads the header from the database and recomputes the date when
                // CACHCHONNGAYGIAODICH is not 0. It then resets the debt and payment fields before
                // refilling them from the customer balance and the payment lines.
                if (dathanhtoan)
                {
                    TDONHANGRow x = new TDONHANGRow(tdonhangClass.ID);
                    x.Db = db;
                    if (DVHClass.CACHCHONNGAYGIAODICH != 0)
                    {
                        x.NGAY = Shared.LayNgayGiaoDich(db, x.DCUAHANGID);
                    }
                    x.NOCU = 0;
                    x.TRALAI = 0;
                    x.KHACHDUA = 0;
                    x.TIENTHANHTOAN = 0;
                    x.DATHANHTOAN = 30;
                    x.GIOTHANHTOAN = db.DbDateTime;
                    x.USERTHANHTOANID = LogUser.UserId;
                    if (x.DBANID.Length == 0) x.KETTHUC = x.GIOTHANHTOAN;

                    // NOCU is the customer's CONGNO minus the CONGNO of the linked DNHACUNGCAP, if
                    // there is one. A customer CONGNO of 500 and a supplier CONGNO of 200 give
                    // NOCU 300.
                    if (x.DKHACHHANGID.Length > 0)
                    {
                        DKHACHHANGRow CURRENTKHClass = new DKHACHHANGRow(x.DKHACHHANGID);
                        CURRENTKHClass.Db = db;
                        x.NOCU += CURRENTKHClass.CONGNO;
                        if (CURRENTKHClass.DNHACUNGCAPID.Length > 0)
                        {
                            DNHACUNGCAPRow DNCCClass = new DNHACUNGCAPRow(CURRENTKHClass.DNHACUNGCAPID);
                            DNCCClass.Db = db;
                            x.NOCU -= DNCCClass.CONGNO;
                        }
                    }
                    // Each LoaiQuy entry writes its GIATRI into the header column named by TRUONG;
                    // names the row lacks are ignored. Without entries, the whole TONGCONG is
                    // taken as both TIENMAT and TIENTHANHTOAN.
                    if (e.LoaiQuy != null && e.LoaiQuy.Count > 0)
                    {
                        foreach (LoaiQuyInfo item in e.LoaiQuy)
                        {
                            if (x.Row.Table.Columns.Contains(item.TRUONG))
                            {
                                x[item.TRUONG] = item.GIATRI;
                            }
                        }
                    }
                    else
                    {
                        // Mặc định nếu complibe cũ thì tiền mặt = tổng cộng
                        x.TIENMAT = x.TONGCONG;
                        x.TIENTHANHTOAN = x.TIENMAT;
                    }
                    // NOHOADON is 0 when the bill is fully paid, or when NOCU plus this bill is
                    // not positive; otherwise it is the unpaid part. NOMOI is the running balance.
                    // NOCU 0, TONGCONG 500 and 300 paid give NOHOADON 200 and NOMOI 200. NOCU -600
                    // with nothing paid gives NOHOADON 0 and NOMOI -100.
                    decimal ttmoilanthanhtoan = x.NOCU + x.TONGCONG;

                    x.NOHOADON = x.TIENTHANHTOAN >= x.TONGCONG ? 0 : (ttmoilanthanhtoan <= 0 ? 0 : x.TONGCONG - x.TIENTHANHTOAN);
                    x.NOMOI = x.NOCU + x.TONGCONG - x.TIENTHANHTOAN;
                    x.DIEMTICHLUY = Shared.TinhDiemTichLuy(db, x.DKHACHHANGID, x);
                    int q = SystemConfig.QuyDoi1DiemSangTien;
                    // DIEMGIAM is TRUTICHLUY divided by SystemConfig.QuyDoi1DiemSangTien, or 0
                    // when that setting is 0. For example, 50000 divided by 1000 gives 50.
                    x.DIEMGIAM = q != 0 ? x.TRUTICHLUY / q : 0;
                    x.MODE = 1;

                    x.Update();

                    #region Luu vet truy cap
                    TDONHANG0Ae.Track(db, LogUser, LoaiLuuVet.DongBan, db.DbDateTime, "Đóng hóa đơn, số phiếu:" + x.NAME + ", ngày: " + tdonhangClass.NGAY.ToString("dd/MM/yyyy") + ", tổng tiền: " + x.TONGCONG.ToString("#,#0.##"), BanName, x.NAME,
                        x.DCUAHANGID, x.ID, "Mobile");
                    #endregion
                    // A non-empty message from XuatVatTu does not undo the payment. It is stored
                    // as a TLUUVETHOATDONG note and later returned in LoadResult.msg.
                    ret = TDONHANG0Ae.XuatVatTu(DVHClass, x.ID, x.DKHOXUATID, x.NGAY);
                    if (!string.IsNullOrWhiteSpace(ret))
                    {
                        TLUUVETHOATDONGRow r = new TLUUVETHOATDONGRow();
                        r.Db = db;
                        r.GIOMAYCHU = db.DbDateTime;
                        r.NGAY = r.GIOMAYCHU.Date;
                        r.TAIKHOAN = LogUser.UserName;
                        r.NAME = tdonhangClass.NAME;
                        r.DCUAHANGID = tdonhangClass.DCUAHANGID;
                        r.DONHANGID = tdonhangClass.ID;
                        r.CHUCNANG = "Mobile";
                        r.NOTE = ret;
                        r.Update();
                    }
                    // Removes the order's TINCHEBIEN rows once it is paid.
                    using (FbCommand delCbCmd = db.GetCommand("DELETE FROM TINCHEBIEN WHERE TDONHANGID=@TDONHANGID"))
                    {
                        delCbCmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = x.ID;
                        delCbCmd.ExecuteNonQuery();
                    }

                    // A DBAN with an IPTHIETBI gets GIOTAMDUNG set to the database clock. In the
                    // HOTEL model, a DBAN with BANCAFE 0 is also set to TRANGTHAI 3. dbanClass is
                    // built even without a DBANID, but BANCAFE is read only when DBANID is set.
                    DBANRow dbanClass = new DBANRow(x.DBANID);
                    if (x.DBANID.Length > 0)
                    {
                        dbanClass.Db = db;
                        if (dbanClass.IPTHIETBI.Length > 0)
                        {
                            dbanClass.GIOTAMDUNG = db.DbDateTime;
                            dbanClass.Update();
                        }
                    }
                    MoHinhCuaHang mohinh = (MoHinhCuaHang)ConvertTo.Int(DVHClass.DMOHINHID);
                    if (mohinh == MoHinhCuaHang.HOTEL && x.DBANID.Length > 0)
                    {
                        if (dbanClass.BANCAFE == 0)
                        {
                            dbanClass.TRANGTHAI = 3;
                            dbanClass.Update();
                        }
                    }
                }

                // A paid order returns an empty LoadDonHangResult carrying only its ID. An open
                // order is reloaded through TaiDonHang on its own connection, so the client
                // receives the stored detail IDs and the new LASTSAVEID.
                LoadDonHangResult LoadResult = dathanhtoan ? new LoadDonHangResult() : TaiDonHang(TDONHANGID, tdonhangClass.DBANID, tdonhangClass.DCUAHANGID, e.Server, LogUser);
                LoadResult.ID = TDONHANGID;
                // At this point ret holds either the XuatVatTu message or the empty UpdateDetail
                // result. It is then reused as the out message of the print builders below.
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    LoadResult.msg = ret;
                }
                // SAVE_INCHEBIEN always asks for a kitchen ticket. SAVE_INTAMTINH and
                // SAVE_THANHTOAN_IN ask for an invoice. They also ask for a kitchen ticket when
                // COINPHACHE and the matching INPHACHEKHIINTAMTINH or INPHACHEKHIINHOADON flag are
                // both 30.
                if (mode == SaveType.SAVE_INCHEBIEN || mode == SaveType.SAVE_INTAMTINH || mode == SaveType.SAVE_THANHTOAN_IN)
                {
                    bool kiemtraIncb = mode == SaveType.SAVE_INCHEBIEN;
                    if (mode == SaveType.SAVE_INTAMTINH || mode == SaveType.SAVE_THANHTOAN_IN)
                    {
                        LoadResult.InHoaDon = true;
                        // Invoice data is built here only when INHOADONTRENAPP is above 0. It is
                        // attached only when the builder returns data with an empty message.
                        if (DVHClass.INHOADONTRENAPP > 0)
                        {
                            object invoiceargs = TDONHANG0Ae.LayDuLieuInHoaDon(TDONHANGID, "", mode == SaveType.SAVE_INTAMTINH, db.DbDateTime, true, e.LogoCacheTime, LogUser, out ret);
                            if (invoiceargs != null && ret.Length == 0)
                            {
                                LoadResult.InHoaDonData = (InHoaDonArg)invoiceargs;
                            }
                        }

                        if (!kiemtraIncb)
                        {
                            if (mode == SaveType.SAVE_INTAMTINH) kiemtraIncb = (DVHClass.COINPHACHE == 30 && DVHClass.INPHACHEKHIINTAMTINH == 30);
                            else if (mode == SaveType.SAVE_THANHTOAN_IN) kiemtraIncb = DVHClass.COINPHACHE== 30 && DVHClass.INPHACHEKHIINHOADON == 30;
                        }
                    }
                    LoadResult.InCheBien = kiemtraIncb;
                    // With INCHEBIENTRENAPP, the ticket text is built here, and InCheBien becomes
                    // false when nothing needs printing. Otherwise LayMatHangCanIn alone decides
                    // whether anything needs printing.
                    if (LoadResult.InCheBien)
                    {
                        if (DVHClass.INCHEBIENTRENAPP > 0)
                        {
                            List<InCheBienItem> incb = TDONHANG0Ae.LayDuLieuInCheBien(db, LogUser, TDONHANGID, e.InCheBienTuDong, out ret);
                            LoadResult.InCheBien = incb != null && incb.Count > 0;
                            if (ret.Length == 0)
                            {
                                LoadResult.InCheBienData = BuildInCheBienDirect(incb);
                            }
                        }
                        else
                        {
                            DataTable dtbien = TDONHANG0Ae.LayMatHangCanIn(db, TDONHANGID);
                            LoadResult.InCheBien = dtbien != null && dtbien.Rows.Count > 0;
                        }
                    }
                }

                return new OkResult(data: LoadResult);
            }
            finally
            {
                db.Disconnect();
            }
        }

        /// <summary>
        /// Turns each table of each InCheBienItem into one plain-text ticket whose lines carry the
        /// {C}, {B} and {&lt;&gt;} markers and are joined with "\n". Lines with positive SOLUONG go
        /// to the item section and negative ones to the HUY MON section; zero quantities are left
        /// out. arg.ids sums quantities per ID across all tickets.
        /// </summary>
        private InCheBienArg BuildInCheBienDirect(List<InCheBienItem> items)
        {
            InCheBienArg arg = new InCheBienArg { ids = new Dictionary<string, object>(), items = new List<InCheBienItemRaw>() };
            foreach (InCheBienItem item in items)
            {
                foreach (DataTable dt in item.Data)
                {
                    DataRow[] rows = dt.Select("SOLUONG>0", "");
                    DataRow[] rowsHuy = dt.Select("SOLUONG<0", "");

                    List<string> lst = new List<string>();
                    lst.Add(@"{C}{B}PHIEU IN CHE BIEN");
                    lst.Add(@"{B}Ban: " + FormatChuoiIn(item.BAN));
                    lst.Add(@"{B}In boi: " + item.InBoi);
                    // The print time uses DateTime.Now, the clock of this process, while the rest
                    // of the file uses db.DbDateTime.
                    lst.Add(@"{B}In luc: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                    if (rows.Length > 0)
                    {
                        lst.Add(" ");
                        lst.Add("------------------------------------------");
                        lst.Add(@"{B}TT MAT HANG {<>} SL");
                        lst.Add("------------------------------------------");
                        AddItemPrint(arg, rows, lst);
                    }
                    if (rowsHuy.Length > 0)
                    {
                        if (rows.Length > 0) lst.Add(" ");
                        lst.Add("------------------------------------------");
                        lst.Add(@"{B}HUY MON");
                        lst.Add("------------------------------------------");
                        AddItemPrint(arg, rowsHuy, lst);
                    }
                    // A ticket with no rows still gets its header lines and the end marker.
                    lst.Add(" ");
                    lst.Add(@"{C}{B}--KET THUC--");

                    arg.items.Add(new InCheBienItemRaw { MayIn = item.MayIn, SoLien = item.SoLien, Data = string.Join("\n", lst.ToArray()) });
                }
            }
            return arg;
        }

        /// <summary>
        /// Numbers lines from 1 within each section and adds each quantity into arg.ids. An ID with
        /// 2 in one table and -1 in a HUY MON section ends with a total of 1.
        /// </summary>
        private void AddItemPrint(InCheBienArg arg, DataRow[] rows, List<string> lst)
        {
            int i = 1;
            foreach (DataRow r in rows)
            {
                string ten = ConvertTo.String(r["TENHANG"]);
                decimal soLuong = ConvertTo.Decimal(r["SOLUONG"]);
                // Only the numbered name passes through FormatChuoiIn's truncation, so the "{<>}"
                // marker and the quantity are always appended in full.
                lst.Add(FormatChuoiIn(@"{B}" + i.ToString() + ". " + ten) + @"{<>}" + soLuong.ToString("#,#0.##"));
                i++;
                string DMATHANGID = r["ID"].ToString();
                if (arg.ids.ContainsKey(DMATHANGID))
                {
                    decimal sl = ConvertTo.Decimal(arg.ids[DMATHANGID]) + soLuong;
                    arg.ids[DMATHANGID] = sl;
                }
                else
                {
                    arg.ids.Add(DMATHANGID, soLuong);
                }
            }
        }

        /// <summary>
        /// Removes diacritics by decomposing to FormD and deleting combining marks. It maps đ and
        /// Đ, which do not decompose, to d and D. It then cuts the text to 42 characters, the width
        /// of the dash separator lines. For example, "Bàn Đá 1" becomes "Ban Da 1".
        /// </summary>
        private string FormatChuoiIn(string ip_str_change)
        {
            Regex regex = new Regex(@"\p{IsCombiningDiacriticalMarks}+");
            string normalizedString = ip_str_change.Normalize(NormalizationForm.FormD);

            string strFormD = regex.Replace(normalizedString, String.Empty).Replace('đ', 'd').Replace('Đ', 'D');
            return strFormD.Length > 42 ? strFormD.Substring(0, 42) : strFormD;
        }        
        /// <summary>
        /// Builds kitchen tickets on request without saving anything. The out message from
        /// LayDuLieuInCheBien decides between OkResult and ErrorResult.
        /// </summary>
        public BaseResult InCheBien(string Data, UserInfo LogUser)
        {
            Database db = Config.Db.Copy();
            try
            {
                InCheBienRequest d = JsonConvert.DeserializeObject<InCheBienRequest>(Data);
                string msg;
                List<InCheBienItem> incb = TDONHANG0Ae.LayDuLieuInCheBien(db, LogUser, d.TDONHANGID, d.InCheBienTuDong, out msg);
                if (msg.Length == 0)
                {
                    InCheBienArg arg = BuildInCheBienDirect(incb);
                    return new OkResult(data: arg);
                }
                return new ErrorResult(msg);
            }
            finally
            {
                db.Disconnect();
            }
        }

        /// <summary>
        /// Builds the payment line list for a bill. The debt is the customer's CONGNO minus the
        /// linked DNHACUNGCAP's CONGNO, and TONGTIEN is TONGCONG plus that debt. TONGCONG 300 with
        /// a debt of 50 gives TONGTIEN 350, prefilled as TIENMAT 350.
        /// </summary>
        public BaseResult TaiLoaiQuy(string Data, UserInfo LogUser)
		{
			Database db = Config.Db.Copy();
			try
			{
                TaiLoaiQuyArg d = JsonConvert.DeserializeObject<TaiLoaiQuyArg>(Data);
                decimal TONGCONG = ConvertTo.Decimal(d.TONGCONG);
                string DCUAHANGID = ConvertTo.String(d.DCUAHANGID);
                string DKHACHHANGID = ConvertTo.String(d.DKHACHHANGID);
                DCUAHANGRow dvhRow = new DCUAHANGRow(DCUAHANGID);
                dvhRow.Db = db;
                decimal NO = 0;
                if (DKHACHHANGID.Length > 0)
                {
                    DKHACHHANGRow k = new DKHACHHANGRow(DKHACHHANGID);
                    k.Db = db;
                    NO = k.CONGNO;
                    if (k.DNHACUNGCAPID.Length > 0)
                    {
                        DNHACUNGCAPRow n = new DNHACUNGCAPRow(k.DNHACUNGCAPID);
                        n.Db = db;
                        NO -= n.CONGNO;
                    }
                }

                decimal TONGTIEN = TONGCONG + NO;
                    // The WHERE 0=1 query returns no rows, only the column layout for the rows
                    // added below, including GIATRI as DECIMAL(18,2).
                    string sql = string.Format(@"SELECT ID, NAME, TRUONG, DICHVU, CAST(0 AS DECIMAL(18,2)) AS GIATRI FROM DLOAIQUY WHERE 0=1", DCUAHANGID);
                    DataTable dt = db.GetTable(sql);
                    // NOCU and TONGCONG lines appear only when the debt is non-zero. TONGTIEN and
                    // TRALAI always appear, and payment methods appear only when TONGTIEN is above
                    // 0. Synthetic lines use DICHVU -1.
                    if (NO != 0)
                    {
                        AddLoaiQuy(dt, "Nợ cũ", "NOCU", -1, NO);
                        AddLoaiQuy(dt, "Tiền hóa đơn", "TONGCONG", -1, TONGCONG);
                    }
                    AddLoaiQuy(dt, "TỔNG TIỀN", "TONGTIEN", -1, TONGTIEN);
                if (TONGTIEN > 0)
                {
                    AddLoaiQuy(dt, "Khách đưa tiền mặt", "TIENMAT", -1, TONGTIEN);
                }
                    if (TONGTIEN > 0)
                    {
                        // Every other DLOAIQUY with SUDUNG 30 follows in THUTUHIENTHI order with
                        // value 0. THETRATRUOC and TRUTICHLUY are offered only when a customer is
                        // set and the matching store flag is 30.
                        sql = string.Format(@"SELECT ID, NAME, TRUONG, DICHVU FROM DLOAIQUY WHERE TRUONG<>'TIENMAT' AND SUDUNG=30 ORDER BY THUTUHIENTHI", DCUAHANGID);
                        DataTable dt2 = db.GetTable(sql);
                        foreach (DataRow r in dt2.Rows)
                        {
                            DLOAIQUYRow current = new DLOAIQUYRow(r);
                            current.Db = db;
                            AddLoaiQuy(dt, current.NAME, current.TRUONG, current.DICHVU, 0, current.ID);
                        }
                        if (dvhRow.SUDUNGTHETRATRUOC == 30 && DKHACHHANGID.Length > 0) AddLoaiQuy(dt, "Thẻ trả trước", "THETRATRUOC", 0, 0);
                        if (dvhRow.SUDUNGDIEMTICHLUY == 30 && DKHACHHANGID.Length > 0) AddLoaiQuy(dt, "Trừ tích lũy", "TRUTICHLUY", 0, 0);
                        AddLoaiQuy(dt, "Voucher", "VOUCHER", 0, 0);
                    }
                    AddLoaiQuy(dt, "Trả lại", "TRALAI", -1, 0);
                    ThanhToanArg ret = new ThanhToanArg { ChoPhepKhachNo = dvhRow.CHOPHEPKHACHNO == 30, TONGTIEN = TONGTIEN, LoaiQuy = dt };
                    return new OkResult(data: ret);
			}
			finally
			{
				db.Disconnect();
			}
		}

		/// <summary>
		/// A null or empty ID gets a new GUID, so synthetic lines receive different IDs on each
		/// call, while DLOAIQUY lines keep their database ID.
		/// </summary>
		private void AddLoaiQuy(DataTable DataSource, string NAME, string TRUONG, int DICHVU, decimal VALUE, string ID = null)
		{
			DataRow r = DataSource.NewRow();
			r["ID"] = string.IsNullOrEmpty(ID) ? Guid.NewGuid().ToString() : ID;
			r["NAME"] = NAME;
			r["TRUONG"] = TRUONG;
            r["DICHVU"] = DICHVU;
			r["GIATRI"] = VALUE;
			DataSource.Rows.Add(r);
		}

		/// <summary>
		/// Looks up one item by CODE or MASANCO. A 13-character barcode that starts with the
		/// store's CHUOIBATDAU is split: the first 7 characters are the code and the next 5 are a
		/// quantity in thousandths. "2012345012505" gives code "2012345" and quantity 01250 / 1000
		/// = 1.25, returned as SLXUAT.
		/// </summary>
		public BaseResult TimMatHangMaVach(string Data, UserInfo LogUser)
		{
            TimMatHangMaVachArg d = JsonConvert.DeserializeObject<TimMatHangMaVachArg>(Data);
            Database db = Config.Db.Copy();
            try
            {
                string Barcode = d.Barcode;
                decimal Quantity = 0;
                DCUAHANGRow dchRow = new DCUAHANGRow(d.DCUAHANGID);
                dchRow.Db = db;
                string prefix = ConvertTo.String(dchRow.CHUOIBATDAU);
                if (prefix.Length > 0 && d.Barcode.Length == 13 && d.Barcode.Substring(0, prefix.Length) == prefix)
                {
                    Barcode = d.Barcode.Substring(0, 7);
                    string q = d.Barcode.Substring(7, 5);
                    Quantity = Math.Round(ConvertTo.Decimal(q) / 1000M, 2);
                }
                // Reuses the item SELECT from TaiMatHangSql, so the result has the same columns
                // and filters as SearchMatHang.
                FbCommand cmd = TaiMatHangSql(db, d.Server, d.DCUAHANGID);
                cmd.CommandText += " AND (DMATHANG.CODE=@BARCODE OR DMATHANG.MASANCO=@BARCODE)";
                cmd.Parameters.Add("@BARCODE", FbDbType.VarChar).Value = Barcode;
                DataRow r = db.GetFirstRow(cmd);
                if (r == null)
                {
                    return new ErrorResult("Mã hàng " + d.Barcode + " không tồn tại");
                }
                Dictionary<string, object> ret = Shared.DataRowToDictionary(r);
                // SLXUAT is added only when the barcode carried a positive quantity; plain
                // barcodes return the item alone.
                if (Quantity > 0)
                {
                    ret.Add("SLXUAT", Quantity);
                }
                return new OkResult(data: ret);
            }
            finally
            {
                db.Disconnect();
            }
        }
		/// <summary>
		/// Returns the DDINHLUONG components of one item: each DVATTUID with its DMATHANG name,
		/// unit and SOLUONG.
		/// </summary>
		public BaseResult TaiMatHangComboTinh(string Data, UserInfo LogUser)
		{
            TaiMatHangComboTinhArg d = JsonConvert.DeserializeObject<TaiMatHangComboTinhArg>(Data);
            Database db = Config.Db.Copy();
            try
            {
                string DMATHANGID = ConvertTo.String(d.DMATHANGID);
                string sql = "SELECT DVATTUID, NAME, DMATHANG.DDONVITINHID, SOLUONG FROM DDINHLUONG INNER JOIN DMATHANG ON DMATHANG.ID=DDINHLUONG.DVATTUID WHERE DMATHANGID=@DMATHANGID";
                DataTable dt;
                using (FbCommand cmd = db.GetCommand(sql))
                {
                    cmd.Parameters.Add("@DMATHANGID", FbDbType.VarChar).Value = DMATHANGID;
                    dt = db.GetTable(cmd);
                }
                return new OkResult(data: dt);
            }
            finally
            {
                db.Disconnect();
            }
        }

		/// <summary>
		/// Combines the item's sizes, all topping groups and all note groups into one TraSuaArg.
		/// </summary>
		public BaseResult LayChiTietTopping(string Data, UserInfo LogUser)
		{
            LayChiTietToppingArg d = JsonConvert.DeserializeObject<LayChiTietToppingArg>(Data);
            string DMATHANGID = ConvertTo.String(d.DMATHANGID);
            Database db = Config.Db.Copy();
            try
            {
                TraSuaArg arg = new TraSuaArg();
                arg.KichThuoc = LaySizeTopping(db, DMATHANGID);
                arg.Topping = LayToppingTraSua(db);
                arg.GhiChu = LayGhiChuTraSua(db);
                return new OkResult(data: arg);
            }
            finally
            {
                db.Disconnect();
            }
        }

		/// <summary>
		/// Sizes come from the item's comma-separated KICHTHUOC with empty parts dropped, so "M,L,"
		/// gives M and L. With none, SystemConfig DienGiaiSize1 to 4 are used, but only if
		/// DienGiaiSize1 is set. Otherwise the single size "S" is returned.
		/// </summary>
		public static List<string> LaySizeTopping(Database Db, string DMATHANGID)
		{
			DMATHANGRow r = new DMATHANGRow(DMATHANGID);
			r.Db = Db;
			List<string> arr = new List<string>();
			string[] arrSize = r.KICHTHUOC.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in arrSize) arr.Add(s);
			if (arr.Count == 0)
			{
				if (!string.IsNullOrEmpty(SystemConfig.DienGiaiSize1))
				{
					arr.Add(SystemConfig.DienGiaiSize1);
					if (!string.IsNullOrEmpty(SystemConfig.DienGiaiSize2)) arr.Add(SystemConfig.DienGiaiSize2);
					if (!string.IsNullOrEmpty(SystemConfig.DienGiaiSize3)) arr.Add(SystemConfig.DienGiaiSize3);
					if (!string.IsNullOrEmpty(SystemConfig.DienGiaiSize4)) arr.Add(SystemConfig.DienGiaiSize4);
				}
				else arr.Add("S");
			}
			return arr;
		}

		/// <summary>
		/// Groups DMATHANG rows with DLOAIMATHANGID '9' and STATUS 30 by their DNHOMMATHANG name.
		/// Each item starts with SoLuong 0 and its GIABAN as DonGia.
		/// </summary>
		public static List<Topping> LayToppingTraSua(Database Db)
		{
			string sql = @"SELECT DNHOMMATHANG.NAME AS NHOM, DMATHANG.ID, DMATHANG.CODE, DMATHANG.NAME, DMATHANG.GIABAN, DMATHANG.DDONVITINHID, (SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHID) AS DDONVITINH_NAME
FROM DMATHANG INNER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID = DNHOMMATHANG.ID WHERE DLOAIMATHANGID = '9' AND DMATHANG.STATUS = 30 ORDER BY NAME";
			DataTable dt = Db.GetTable(sql);
			// ToTable(true, "NHOM") yields one row per distinct group name; each group's items are
			// then selected from dt and sorted by NAME.
			DataTable dtNoiDung = new DataView(dt).ToTable(true, new string[] { "NHOM" });
			List<Topping> ret = new List<Topping>();
			foreach (DataRow r in dtNoiDung.Rows)
			{
				string NOIDUNG = ConvertTo.String(r["NHOM"]);
				DataRow[] rs = dt.Select("NHOM='" + NOIDUNG + "'", "NAME");
				if (rs.Length == 0) continue;
				Topping ct = new Topping { Name = NOIDUNG, Items = new List<ToppingItem>() };
				foreach (DataRow row in rs)
				{
					DMATHANGRow r0 = new DMATHANGRow(row);
					r0.Db = Db;
					ct.Items.Add(new ToppingItem
					{
						ID = r0.ID,
						Code = r0.CODE,
						Name = r0.NAME,
						DonGia = r0.GIABAN,
						SoLuong = 0,
						DDONVITINHID = r0.DDONVITINHID,
                        DDONVITINH_NAME = ConvertTo.String(r0.Row["DDONVITINH_NAME"])
					});
				}
				ret.Add(ct);
			}
			return ret;

		}
		/// <summary>
		/// Returns DNHOMGHICHU groups sorted by NAME, each holding its DGHICHUMATHANG entries
		/// sorted by NAME with Chon 0. Groups without entries are left out. Both tables are read
		/// once and matched in memory.
		/// </summary>
		public static List<NhomGhiChu> LayGhiChuTraSua(Database Db)
		{
			DataTable dtnhom = Db.GetTable("SELECT * FROM DNHOMGHICHU WHERE STATUS=30 ORDER BY NAME");
			DataTable dt = Db.GetTable("SELECT * FROM DGHICHUMATHANG WHERE STATUS=30");
			List<NhomGhiChu> ret = new List<NhomGhiChu>();
			foreach (DataRow r in dtnhom.Rows)
			{
				DNHOMGHICHURow RCurrent = new DNHOMGHICHURow(r);
				DataRow[] rs = dt.Select("DNHOMGHICHUID='" + RCurrent.ID + "'", "NAME");
				if (rs.Length == 0) continue;
				NhomGhiChu ct = new NhomGhiChu { ID = RCurrent.ID, Name = RCurrent.NAME, ChonNhieu = RCurrent.CHONNHIEU, Items = new List<GhiChuItem>() }; ;
				foreach (DataRow row in rs)
				{
					ct.Items.Add(new GhiChuItem { ID = row["ID"].ToString(), Name = row["NAME"].ToString(), Chon = 0 });
				}
				ret.Add(ct);
			}
			return ret;

		}

		public BaseResult KiemTraPhong(string Data, UserInfo LogUser)
		{
            KiemTraPhongArg d = JsonConvert.DeserializeObject<KiemTraPhongArg>(Data);
            string[] arg = d.Server.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            d.Server = arg[0];
            if (!d.Server.StartsWith("http://")) d.Server = "http://" + d.Server;
            DataTable dt0 = new DataTable();
            dt0.Columns.Add("ID", typeof(string));
            dt0.Columns.Add("NAME", typeof(string));
            dt0.Columns.Add("TYPE", typeof(string));
            dt0.Columns.Add("DBIEUTUONGID", typeof(string));
            dt0.Columns.Add("TDONHANGID", typeof(string));
            dt0.Columns.Add("TRANGTHAI", typeof(int));
            dt0.Columns.Add("ANH", typeof(string));
            dt0.Columns.Add("TONGCONG", typeof(decimal));

            Database db = Config.Db.Copy();
            try
            {
                DCUAHANGRow dchRow = new DCUAHANGRow(d.DCUAHANGID);
                dchRow.Db = db;
                int SoPhutKiemTra = dchRow.SOPHUTKIEMTRAPHONGTOIDA;
                DataTable dt1;
                using (FbCommand cmd = db.GetCommand("SELECT ID, NAME FROM DKHUVUC WHERE STATUS=30 AND DCUAHANGID=@DCUAHANGID"))
                {
                    cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = d.DCUAHANGID;
                    dt1 = db.GetTable(cmd);
                }
                foreach (DataRow r in dt1.Rows)
                {
                    // TRANGTHAI is the DBAN's own TRANGTHAI when no TDONHANG is linked through
                    // DBAN.TDONHANGID. Otherwise it is 2 when SOLANINTAMTINH is above 0, and 1
                    // when it is not.
                    string s = "SELECT DBAN.ID, DBAN.NAME, DBIEUTUONGID, GIOKIEMTRA, CASE WHEN TDONHANG.ID IS NULL THEN DBAN.TRANGTHAI ELSE CASE WHEN SOLANINTAMTINH>0 THEN 2 ELSE 1 END END AS TRANGTHAI, DBAN.TDONHANGID\r\n    FROM DBAN INNER JOIN DKHUVUC ON DKHUVUC.ID=DBAN.DKHUVUCID\r\n    LEFT OUTER JOIN TDONHANG ON TDONHANG.ID=DBAN.TDONHANGID\r\n    WHERE DBAN.STATUS=30 AND COALESCE(IPTHIETBI,'')<>'' AND DBAN.DKHUVUCID='{0}'";
                    DataTable dt2 = db.GetTable(string.Format(s, r["ID"].ToString()));
                    // Rows are kept in pairs: the group row is followed by a blank TYPE 0 row, and
                    // an odd number of DBAN rows gets one blank TYPE 1 row. Three DBAN rows give 1
                    // + 1 + 3 + 1 = 6 rows. A DKHUVUC with no qualifying DBAN adds nothing.
                    if (dt2 != null && dt2.Rows.Count > 0)
                    {
                        AddNhomRow(dt0, r);
                        AddNhomRow(dt0, null);
                        foreach (DataRow r2 in dt2.Rows)
                        {
                            AddBanRow(db, dt0, r2, SoPhutKiemTra);
                        }
                        if (dt2.Rows.Count % 2 == 1)
                        {
                            AddBanRow(db, dt0, null, 0);
                        }
                    }
                }
                // Image names follow the LayDanhSachBan rule: colored for SUDUNG and INTAMTINH,
                // "__" grayscale otherwise. Here they are made absolute with d.Server. TRANGTHAI
                // is removed afterwards, so clients get only the URL.
                foreach (DataRow dr in dt0.Rows)
                {
                    string DBIEUTUONGID = ConvertTo.String(dr["DBIEUTUONGID"]);
                    if (DBIEUTUONGID.Length > 0)
                    {
                        string anh = (TrangThaiBan)ConvertTo.Int(dr["TRANGTHAI"]) == TrangThaiBan.SUDUNG || (TrangThaiBan)ConvertTo.Int(dr["TRANGTHAI"]) == TrangThaiBan.INTAMTINH ? "" : "__";
                        anh += DBIEUTUONGID.Replace("-", "") + ".png";
                        anh = d.Server + "/Images/erp/" + anh;
                        dr["ANH"] = anh;
                    }
                }
                dt0.Columns.Remove("TRANGTHAI");
                return new OkResult(data: dt0);
            }
            finally
            {
                db.Disconnect();
            }
        }
		/// <summary>
		/// A null source row adds a blank filler with a new GUID and an empty NAME, so the group
		/// row stays paired.
		/// </summary>
		private void AddNhomRow(DataTable dt, DataRow r)
		{
			DataRow r0 = dt.NewRow();
			r0["ID"] = r == null ? Guid.NewGuid().ToString() : r["ID"];
			r0["NAME"] = r == null ? "" : r["NAME"];
			r0["TYPE"] = 0;
			dt.Rows.Add(r0);
		}
		/// <summary>
		/// A null row adds a blank filler with a new GUID, empty text and TRANGTHAI 0. For a real
		/// row, NAME gets "-(TEST)" while GIOKIEMTRA plus SoPhutKiemTra minutes is at or after the
		/// database clock. With GIOKIEMTRA 10:00 and 30 minutes, the tag shows at 10:20 but not at
		/// 10:31. A SoPhutKiemTra of 0 or less never adds the tag.
		/// </summary>
		private void AddBanRow(Database Db, DataTable dt, DataRow r, int SoPhutKiemTra)
		{
			DataRow r0 = dt.NewRow();
			r0["ID"] = r == null ? Guid.NewGuid().ToString() : r["ID"];
			r0["NAME"] = r == null ? string.Empty : r["NAME"];
			r0["TYPE"] = 1;
			r0["DBIEUTUONGID"] = r == null ? string.Empty : r["DBIEUTUONGID"];
			r0["TDONHANGID"] = r == null ? string.Empty : r["TDONHANGID"];
			r0["TRANGTHAI"] = r == null ? 0 : r["TRANGTHAI"];
			if (r != null)
			{
				DBANRow rBan = new DBANRow(r);
				rBan.Db = Db;
				//GIOKIEMTRA
				if (!rBan.IsNullValue(DBANInfo.GIOKIEMTRA) && SoPhutKiemTra > 0)
				{
					DateTime GIOKIEMTRACONG = rBan.GIOKIEMTRA.AddMinutes(SoPhutKiemTra);
					if (GIOKIEMTRACONG >= Db.DbDateTime)
					{
						r0["NAME"] = ConvertTo.String(r0["NAME"]) + "-(TEST)";
					}
				}
			}
			dt.Rows.Add(r0);
		}

		/// <summary>
		/// Requires Functions.BatTatKiemTraPhong. TrangThai 30 sets GIOKIEMTRA to the database
		/// clock and records a TKIEMTRAPHONG row with the DBAN, that time and the user. Any other
		/// value clears GIOKIEMTRA and records nothing.
		/// </summary>
		public BaseResult BatTatKiemTraPhong(string Data, UserInfo LogUser)
		{
            BatTatKiemTraPhongArg d = JsonConvert.DeserializeObject<BatTatKiemTraPhongArg>(Data);
            Database db = Config.Db.Copy();
            try
            {
                if (Shared.CanLogin(db, LogUser, Functions.BatTatKiemTraPhong))
                {
                    DBANRow DBANClass = new DBANRow(d.DBANID);
                    DBANClass.Db = db;
                    if (d.TrangThai == 30) DBANClass.GIOKIEMTRA = db.DbDateTime;
                    else DBANClass["GIOKIEMTRA"] = DBNull.Value;
                    DBANClass.Update();

                    if (d.TrangThai == 30)
                    {
                        TKIEMTRAPHONGRow r = new TKIEMTRAPHONGRow();
                        r.DBANID = DBANClass.ID;
                        r.GIOKIEMTRA = DBANClass.GIOKIEMTRA;
                        r.SUSERID = LogUser.UserId;
                        r.Update();
                    }
                    return new OkResult();            
                }
                return new ErrorResult("BẠN KHÔNG CÓ QUYỀN THỰC HIỆN");                
            }
            finally
            {
                db.Disconnect();
            }
        }
	}
}
