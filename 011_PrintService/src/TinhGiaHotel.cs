using ElleTix.Db;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ElleTix.Utils;
using System.Globalization;

namespace PrintService
{
#if false // NgayCuoiTuan is built from PrintForm.Enums.cs (0-based, with TatCa, which Shared.KiemTraLaNgayCuoiTuan needs)
    public enum NgayCuoiTuan
    {
        ChuNhat = 1, Thu7CN = 2, Thu6Thu7CN = 3//"Chủ nhật" || "Thứ 7 CN" || "Thứ 6 T7 CN"
    }
#endif
    public class TinhGiaHotelClass
    {
        //Cấu hình bởi database DBANGGIA
        public bool CoBangGiaNgayLe = false;
        /// <summary>
        /// Holiday takes precedence over weekend: KiemTraNgay only tests weekend days when the date
        /// is not already a holiday.
        /// </summary>
        public bool CoBangGiaCuoiTuan = false;
        public NgayCuoiTuan NgayCuoiTuan;
        public int GioCheckOut = 0;
        public int GioCheckOutDem = 0;

        public bool TinhVaoSomRaTreTheoBangPhuThu = false;

        //Người thêm, trẻ thêm, giường thêm
        public decimal ThemNguoiLonCongThem = 0;
        public decimal ThemTreEmCongThem = 0;
        public decimal ThemGiuongCongThem = 0;

        //Số phút làm tròn giá giờ, giá đêm, giá ngày
        public int SoPhutLamTronGiaGio = 0;
        public int SoPhutLamTrongGiaDem = 0;
        public int SoPhutLamTrongGiaNgay = 0;

        //Giờ tính đêm
        public int GioBatDauTinhDem = 0; //DBANGGIA.GIOBATDAUTINHDEM

        //Giờ bắt buộc tính đêm
        public int GioBatBuocTinhDemTu = 0;
        public int GioBatBuocTinhDemDen = 0;

        //Giá đêm ngày
        public decimal GiaPhongQuaDem = 0;
        public decimal GiaPhongNgayDem = 0;

        public decimal GiaPhongQuaDemCuoiTuan = 0;
        public decimal GiaPhongNgayDemCuoiTuan = 0;

        public decimal GiaPhongQuaDemNgayLe = 0;
        public decimal GiaPhongNgayDemNgayLe = 0;

        //Bảng giá giờ
        Dictionary<int, decimal> BangGiaGio = new Dictionary<int, decimal>();
        //Đêm
        Dictionary<int, decimal> BangVaoSomDem = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangVaoTreDem = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreDem = new Dictionary<int, decimal>();
        //Ngày
        Dictionary<int, decimal> BangVaoSomNgay = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreNgay = new Dictionary<int, decimal>();

        //Bảng giá giờ
        Dictionary<int, decimal> BangGiaGioCuoiTuan = new Dictionary<int, decimal>();
        //Đêm
        Dictionary<int, decimal> BangVaoSomDemCuoiTuan = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangVaoTreDemCuoiTuan = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreDemCuoiTuan = new Dictionary<int, decimal>();
        //Ngày
        Dictionary<int, decimal> BangVaoSomNgayCuoiTuan = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreNgayCuoiTuan = new Dictionary<int, decimal>();

        //Bảng giá giờ
        Dictionary<int, decimal> BangGiaGioNgayLe = new Dictionary<int, decimal>();
        //Đêm
        Dictionary<int, decimal> BangVaoSomDemNgayLe = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangVaoTreDemNgayLe = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreDemNgayLe = new Dictionary<int, decimal>();
        //Ngày
        Dictionary<int, decimal> BangVaoSomNgayNgayLe = new Dictionary<int, decimal>();
        Dictionary<int, decimal> BangRaTreNgayNgayLe = new Dictionary<int, decimal>();

        internal bool CoBangGiaGio;
        internal bool CoBangGiaDem;
        internal bool CoBangGiaNgay;

        /// <summary>
        /// Static, so every instance shares one detail buffer; TinhGiaPhong replaces it on each
        /// call and ChiTiet shows the latest run from any instance.
        /// </summary>
        static StringBuilder sb;
        public string ChiTiet
        {
            get
            {
                return sb == null ? "" : sb.ToString();
            }
        }

        /// <summary>
        /// Day type for gioVao is computed before the flags and prices are loaded, so its results
        /// here come from the field values as they stand before loading.
        /// </summary>
        public void LoadCauHinhTuDatabase(Database Db, DateTime gioVao, string DBANGGIAID, string DLOAIPHONGID)
        {
            bool LaNgayLe = false, LaCuoiTuan = false;
            KiemTraNgay(gioVao, out LaNgayLe, out LaCuoiTuan);

            //DBANGGIA
            DBANGGIARow drbganggia = new DBANGGIARow(DBANGGIAID);
            drbganggia.Db = Db;

            GioCheckOut = drbganggia.GIOCHECKOUTNGAY;
            GioCheckOutDem = drbganggia.GIOCHECKOUTDEM;

            // The value 30 means enabled for these DBANGGIA flags; any other value leaves the
            // table switched off.
            CoBangGiaGio = drbganggia.COBANGGIAGIO == 30;
            CoBangGiaDem = drbganggia.COBANGGIADEM == 30;
            CoBangGiaNgay = drbganggia.COBANGGIANGAY == 30;

            // Single quotes are doubled because the ids are spliced straight into the SQL text
            // below.
            string bangGiaId = DBANGGIAID == null ? null : DBANGGIAID.Replace("'", "''");
            string loaiPhongId = DLOAIPHONGID == null ? null : DLOAIPHONGID.Replace("'", "''");

            //DBANGGIANGAYDEM
            DataRow dr = Db.GetFirstRow($"SELECT * FROM DBANGGIANGAYDEM WHERE DBANGGIAID='{bangGiaId}' AND DLOAIPHONGID='{loaiPhongId}'");
            // With no DBANGGIANGAYDEM row for this rate and room type, the prices, surcharge
            // settings, rounding minutes and night hours all stay at their previous values.
            if (dr != null)
            {
                DBANGGIANGAYDEMRow drg = new DBANGGIANGAYDEMRow(dr);
                drg.Db = Db;

                // Each price passes through int, so any fractional part of the stored value is
                // dropped before it becomes decimal.
                GiaPhongQuaDemNgayLe = (decimal)(int)drg.GIADEMLE;
                GiaPhongNgayDemNgayLe = (decimal)(int)drg.GIANGAYLE;
                GiaPhongQuaDemCuoiTuan = (decimal)(int)drg.GIADEMCUOITUAN;
                GiaPhongNgayDemCuoiTuan = (decimal)(int)drg.GIANGAYCUOITUAN;
                GiaPhongQuaDem = (decimal)(int)drg.GIADEM;
                GiaPhongNgayDem = (decimal)(int)drg.GIANGAY;

                //Vào sớm ra trễ thì làm như bảng giá
                TinhVaoSomRaTreTheoBangPhuThu = drbganggia.TINHPHUTHUTHEOBANGPHUTHU == 30;

                //Người thêm, trẻ thêm, giường thêm
                ThemNguoiLonCongThem = (decimal)drbganggia.THEMMOTNGUOILONTINHTHEM;
                ThemTreEmCongThem = (decimal)drbganggia.THEMMOTTREEMTINHTHEM;
                ThemGiuongCongThem = (decimal)drbganggia.KETHEMGIUONGTINHTHEM;

                //Số phút làm tròn giá giờ, giá đêm, giá ngày
                SoPhutLamTronGiaGio = drbganggia.SOPHUTLAMTRONGIAGIO;
                SoPhutLamTrongGiaDem = drbganggia.SOPHUTLAMTRONGIADEM;
                SoPhutLamTrongGiaNgay = drbganggia.SOPHUTLAMTRONGIANGAY;

                // Giá theo giờ (từ 0 => 24), cuối tuần, ngày lễ
                CoBangGiaNgayLe = drbganggia.CONGAYLE == 30;
                CoBangGiaCuoiTuan = drbganggia.COCUOITUAN == 30;



                //Giờ tính đêm
                GioBatDauTinhDem = drbganggia.GIOBATDAUTINHDEM;

                //Giờ bắt buộc tính đêm
                GioBatBuocTinhDemTu = drbganggia.BATBUOCTINHDEMTU;
                GioBatBuocTinhDemDen = drbganggia.BATBUOCTINHDEMDEN;
            }

            // Rows come back sorted by GIO, which fixes the order of entries added by LayCauHinh.
            string sql = $@"SELECT DONGIA, DONGIACUOITUAN, DONGIANGAYLE, GIO, DLOAIPHONGID, NHOM FROM DBANGGIAGIO INNER JOIN DBANGGIAGIOCHITIET ON DBANGGIAGIO.ID = DBANGGIAGIOCHITIET.DBANGGIAGIOID
                WHERE DBANGGIAGIO.DBANGGIAID = '{bangGiaId}'ORDER BY GIO";
            DataTable dt = Db.GetTable(sql);

            //GIÁ GIỜ
            //    Trong ngày thường

            // 1. Vào sớm đêm: (LoaiGiaGio.DemVaoSom, Bình thường)
            // 1. Đêm: (LoaiGiaGio.GiaGio, Bình thường)
            // 2. Vào sớm ngày: (LoaiGiaGio.NgayVaoSom, Bình thường)
            //    Ngày
            // 1. Ngày: (LoaiGiaGio.GiaGio, Bình thường)
            // 2. Vào sớm đêm (LoaiGiaGio.DemVaoSom, Bình thường)
            // 3. Ra trễ đêm (LoaiGiaGio.DemRaTre, Bình thường)
            // 4. Vào sớm ngày: (LoaiGiaGio.NgayVaoSom, Bình thường)
            // 5. Ra trễ ngày (LoaiGiaGio.NgayRaTre, Bình thường)

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGio, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGioNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGioCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDem, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDemNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDemCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDem, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDemNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDemCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgay, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgayNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgayCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgay, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgayNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgayCuoiTuan, LoaiDonGia.CuoiTuan);
        }

        /// <summary>
        /// Fills the same hourly and surcharge tables from a DataTable the caller supplies, without
        /// touching the database or the scalar settings.
        /// </summary>
        public void LoadCauHinhKiemTra(DataTable dt, string DLOAIPHONGID)
        {
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGio, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGioNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.GiaGio, ref BangGiaGioCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDem, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDemNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemVaoSom, ref BangVaoSomDemCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDem, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDemNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.DemRaTre, ref BangRaTreDemCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgay, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgayNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayVaoSom, ref BangVaoSomNgayCuoiTuan, LoaiDonGia.CuoiTuan);

            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgay, LoaiDonGia.NgayThuong);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgayNgayLe, LoaiDonGia.NgayLe);
            LayCauHinh(dt, DLOAIPHONGID, LoaiGiaGio.NgayRaTre, ref BangRaTreNgayCuoiTuan, LoaiDonGia.CuoiTuan);
        }

        /// <summary>
        /// Only the check-in date decides the day type. Holidays are matched as "day-month" entries
        /// in comma-separated lists, e.g. "1-1,30-4" matches 30 April as ",30-4,".
        /// </summary>
        internal void KiemTraNgay(DateTime tuGio, out Boolean LaNgayLe, out Boolean LaCuoiTuan)
        {
            LaNgayLe = false;
            LaCuoiTuan = false;

            if(CoBangGiaNgayLe)
            {
                // Kiểm tra ngày lễ dương lịch
                string sngay = "," + SystemConfig.NgayLeDuongLich.Replace(" ", "") + ",";
                if (sngay.Contains("," + tuGio.Day.ToString() + "-" + tuGio.Month.ToString() + ","))
                {
                    LaNgayLe = true;
                }
                // Any lunar-calendar failure (for example a date outside the calendar's supported
                // range) is swallowed, and the date then counts as not a lunar holiday.
                try
                {
                    // Kiểm tra ngày lễ âm lịch
                    if (LaNgayLe == false)
                    {
                        ChineseLunisolarCalendar caln = new ChineseLunisolarCalendar();
                        // Lunar year, month and day are rebuilt as a Gregorian DateTime only so
                        // the same Day and Month text can be compared. In a leap year the months
                        // from the leap month on are numbered one lower, as the calendar names them.
                        int thangAm = caln.GetMonth(tuGio);
                        int thangNhuan = caln.GetLeapMonth(caln.GetYear(tuGio));
                        if (thangNhuan > 0 && thangAm >= thangNhuan) thangAm--;
                        DateTime tuGioAm = new DateTime(caln.GetYear(tuGio), thangAm, caln.GetDayOfMonth(tuGio));

                        sngay = "," + SystemConfig.NgayLeAmLich.Replace(" ", "") + ",";
                        if (sngay.Contains("," + tuGioAm.Day.ToString() + "-" + tuGioAm.Month.ToString() + ","))
                        {
                            LaNgayLe = true;
                        }
                    }
                }
                catch { }
            }

            if (CoBangGiaCuoiTuan && LaNgayLe == false)
            {
                switch (NgayCuoiTuan)
                {
                    case NgayCuoiTuan.ChuNhat:
                        if (tuGio.DayOfWeek == DayOfWeek.Sunday) LaCuoiTuan = true;
                        break;
                    case NgayCuoiTuan.Thu7CN:
                        if (tuGio.DayOfWeek == DayOfWeek.Sunday || tuGio.DayOfWeek == DayOfWeek.Saturday) LaCuoiTuan = true;
                        break;
                    case NgayCuoiTuan.Thu6Thu7CN:
                        if (tuGio.DayOfWeek == DayOfWeek.Sunday || tuGio.DayOfWeek == DayOfWeek.Saturday || tuGio.DayOfWeek == DayOfWeek.Friday) LaCuoiTuan = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the total room charge and rebuilds the detail text. Night pricing is used when
        /// night rates exist and either daily rates are off or the check-in hour falls inside the
        /// forced-night window.
        /// </summary>
        public decimal TinhGiaPhong(DateTime gioVao, DateTime gioRa, int NguoiLon, int TreEm, int Giuong)
        {
            sb = new StringBuilder();
            if ((CoBangGiaDem && (!CoBangGiaNgay || TruongHopDacBietTinhDem(GioBatBuocTinhDemTu, GioBatBuocTinhDemDen, gioVao.Hour))))
            {
              return TinhGiaPhongTheoDem(gioVao, gioRa, NguoiLon, TreEm, Giuong);
            }
            else
            {
               
                // The rounding grace is subtracted before rounding up, e.g. 3h10 with 15 minutes
                // grace counts as 3 hours, and 3h20 counts as 4.
                int tongSoGio = LayTongSoGio(gioVao, gioRa, SoPhutLamTronGiaGio);  

                // Bảng giá giờ sẽ áp dụng cho ngày, tính từ giờ checkout qua đêm. Không phân biết vào sớm ra trễ đêm
                Dictionary<int, decimal> dicBangGiaGio = GetBangGiaGio(gioVao.Date);
                // Hourly pricing applies only when the hours fit inside the table, or the table
                // has exactly 48 entries, in which case longer stays are extrapolated.
                if (CoBangGiaGio && (tongSoGio <= dicBangGiaGio.Count || dicBangGiaGio.Count == 48))
                {
                    decimal TongTienPhong = TinhGiaPhongTheoGio(gioVao, gioRa, NguoiLon, TreEm, Giuong, dicBangGiaGio, tongSoGio);
                    TimeSpan songay = gioRa - gioVao;
                    // Extra guests and beds are charged per started day, e.g. 25 hours counts as 2
                    // days.
                    TongTienPhong += TinhGiuongNgayCongThem(TreEm, NguoiLon, Giuong, Math.Ceiling((decimal)songay.TotalDays));
                    return TongTienPhong;
                }
                else
                {
                    // Bảng giá giờ sẽ áp dụng cho ngày, tính từ giờ checkout qua đêm. Không phân biết vào sớm ra trễ đêm
                    Dictionary<int, decimal> dicVaoSomNgay = LayBangGiaPhuThuVaoSomNgay(gioVao);//Nếu tính ngày/đêm

                    if (CoBangGiaDem)
                    {
                        Dictionary<int, decimal> dicVaoSomDem = LayBangGiaPhuThuVaoSomDem(gioVao);
                        Dictionary<int, decimal> dicRaTreDem = LayBangGiaPhuThuRaMuonDem(gioRa);

                        // If night starts at 14 and the early-night table has 4 rows, check-in
                        // from 10 onward is priced as a night.
                        int GioVaoSomDem = GioBatDauTinhDem - dicVaoSomDem.Count;  // 14 - 4 = 10 (vào lúc 10 tính đêm), nếu vào lúc 11 thì tính ngày


                        // When day and night checkout hours match, the night window ends one hour
                        // before the early-day surcharge window begins; otherwise it runs until
                        // the late-night rows run out.
                        int GioRaTreDem = GioCheckOutDem == GioCheckOut ? (GioCheckOut - dicVaoSomNgay.Count - 1) :  GioCheckOutDem + dicRaTreDem.Count;
                         

                        // TrongKhoang allows the window to wrap past midnight.
                        if (TrongKhoang(GioVaoSomDem, GioRaTreDem, gioVao.Hour)) // Trường hợp vào cuối giờ hoặc đầu giờ
                            return TinhGiaPhongTheoDem(gioVao, gioRa, NguoiLon, TreEm, Giuong);
                    }
                    return TinhGiaPhongTheoNgay(gioVao, gioRa, NguoiLon, TreEm, Giuong);
                }
            }
        }

        private Dictionary<int, decimal> LayBangGiaPhuThuRaMuonNgay(DateTime ngay)
        {
            if (TinhVaoSomRaTreTheoBangPhuThu == true)
            {
                Boolean LaNgayLe = false, LaCuoiTuan = false;
                KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

                if (LaNgayLe) return BangRaTreNgayNgayLe;
                else if (LaCuoiTuan) return BangRaTreNgayCuoiTuan;
                else return BangRaTreNgay;
            }
            else
            {
                return BangGiaGio;
            }
        }

        private Dictionary<int, decimal> LayBangGiaPhuThuRaMuonDem(DateTime ngay)
        {
            if (TinhVaoSomRaTreTheoBangPhuThu == true)
            {
                Boolean LaNgayLe = false, LaCuoiTuan = false;
                KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

                if (LaNgayLe) return BangRaTreDemNgayLe;
                else if (LaCuoiTuan) return BangRaTreDemCuoiTuan;
                else return BangRaTreDem;
            }
            else
            {
                return BangGiaGio;
            }
        }

        private Dictionary<int, decimal> LayBangGiaPhuThuVaoSomNgay(DateTime ngay)
        {
            if (TinhVaoSomRaTreTheoBangPhuThu == true)
            {
                Boolean LaNgayLe = false, LaCuoiTuan = false;
                KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

                if (LaNgayLe) return BangVaoSomNgayNgayLe;
                else if (LaCuoiTuan) return BangVaoSomNgayCuoiTuan;
                else return BangVaoSomNgay;
            }
            else
            {
                return BangGiaGio;
            }
        }

        private Dictionary<int, decimal> LayBangGiaPhuThuVaoSomDem(DateTime ngay)
        {
            if (TinhVaoSomRaTreTheoBangPhuThu == true)
            {
                Boolean LaNgayLe = false, LaCuoiTuan = false;
                KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

                if (LaNgayLe) return BangVaoSomDemNgayLe;
                else if (LaCuoiTuan) return BangVaoSomDemCuoiTuan;
                else return BangVaoSomDem;
            }
            else
            {
                return BangGiaGio;
            }
        }

        /// <summary>
        /// Gives whole started hours after the grace minutes, never below zero.
        /// </summary>
        private int LayTongSoGio(DateTime gioVao, DateTime gioRa, int soPhutLamTron)
        {
            DateTime gioRaTon = gioRa.AddMinutes(-soPhutLamTron);
            TimeSpan songay = gioRaTon - gioVao;
            return Math.Max(0, (int)Math.Ceiling(songay.TotalHours));
        }

        /// <summary>
        /// Shared body for night and day pricing: an early-arrival surcharge, then one base night
        /// or day, then full extra days, then a late-departure surcharge or one more day.
        /// </summary>
        private decimal TinhGiaPhongTheoNgayDem(DateTime gioVao, DateTime gioRa, int NguoiLon, int TreEm, int Giuong, bool tinhTheoDem)
        {
            Dictionary<int, decimal> dicVaoSom = tinhTheoDem ? LayBangGiaPhuThuVaoSomDem(gioVao) : LayBangGiaPhuThuVaoSomNgay(gioVao);

            decimal TongTienPhong = 0;
            DateTime gioBatDauTinhDem = gioVao.Date.AddHours(tinhTheoDem ? GioBatDauTinhDem : GioCheckOut);

            // Chỉ vào sớm nếu tính theo đêm, hoặc vào sớm ngày
            decimal GiaVaoSom = 0;
            if (gioVao < gioBatDauTinhDem)
            {
                TimeSpan songay = gioBatDauTinhDem - gioVao;
                // Hours early are rounded up, e.g. arriving 11:30 for a 14:00 start counts as 3
                // hours. No charge is made when the table has no row for that count.
                int songayint = Math.Max(0, (int)Math.Ceiling(songay.TotalHours));

                if (dicVaoSom.ContainsKey(songayint))
                {
                    GiaVaoSom = dicVaoSom[songayint];
                    ThemDienGiai(gioVao, gioBatDauTinhDem, "Vào sớm " + songayint + " giờ", GiaVaoSom);
                }
            }

            // - Giá đêm
            decimal GiaDem = tinhTheoDem ? GetGiaDem(gioVao.Date) : GetGiaNgay(gioVao.Date);

            DateTime gioKetThucDem = this.TinhGioKetThucDem(gioVao, tinhTheoDem ? GioCheckOutDem : GioCheckOut, tinhTheoDem, GiaVaoSom > 0);

            // With an early surcharge, the base period is shown from the official start. The end
            // shown is capped at the actual check-out.
            ThemDienGiai(GiaVaoSom > 0 ? gioBatDauTinhDem : gioVao, gioKetThucDem < gioRa ? gioKetThucDem : gioRa,
                "Một " + (tinhTheoDem ? "đêm" : "ngày"), GiaDem);

            // - Thuê ngày tiếp theo
            decimal demNgay = 0;
            decimal GiaRaTre = 0;

            // 3. Thời gian ở lại sau đêm: (> 7:00 = GIANGAYDEM = 600k, ......)
            if (gioKetThucDem < gioRa)
            {
                // Every full 24 hours that ends strictly before check-out adds one day at the rate
                // for that day's type.
                for (DateTime ngayTiepTheo = gioKetThucDem; ngayTiepTheo.AddDays(1) < gioRa; ngayTiepTheo = ngayTiepTheo.AddDays(1))
                {
                    decimal GiaNgay = GetGiaNgay(ngayTiepTheo);
                    DateTime ngayTiepTheoRaNgay = ngayTiepTheo.AddDays(1) < gioRa ? ngayTiepTheo.AddDays(1) : gioRa;
                    ThemDienGiai(ngayTiepTheo, ngayTiepTheoRaNgay, "Một ngày", GiaNgay);

                    TongTienPhong += GiaNgay;
                    demNgay++;
                }

                gioKetThucDem = gioKetThucDem.AddDays((double)demNgay);

                // Chỉ vào trễ tính ngày (đêm vẫn làm tròn tăng giá)
                TimeSpan songay = gioRa.AddMinutes((demNgay > 0 || !tinhTheoDem ? -SoPhutLamTrongGiaNgay : -SoPhutLamTrongGiaDem)) - gioKetThucDem;
                int songayint = (int)Math.Max(0, Math.Ceiling(songay.TotalHours));

                Dictionary<int, decimal> dicRaTreDem = LayBangGiaPhuThuRaMuonDem(gioRa);
                Dictionary<int, decimal> dicRaTreNgay = LayBangGiaPhuThuRaMuonNgay(gioRa);

                Dictionary<int, decimal> dicRaTre = demNgay > 0 || !tinhTheoDem ? dicRaTreNgay : dicRaTreDem;

                if (songayint > 0 && dicRaTre.ContainsKey(songayint))
                {
                    GiaRaTre = dicRaTre[songayint];
                    ThemDienGiai(gioKetThucDem, gioRa, "Ra trễ " + songayint + " giờ", GiaRaTre);
                }
                else if (songayint > dicRaTre.Count)
                {
                    demNgay++;
                    decimal GiaNgay = GetGiaNgay(gioRa.Date);
                    ThemDienGiai(gioKetThucDem, gioRa, "Một ngày", GiaNgay);

                    TongTienPhong += GiaNgay;
                }
            }

            // Extra guests and beds are charged for the base period plus each counted day.
            return GiaVaoSom + GiaDem + TongTienPhong + GiaRaTre + TinhGiuongNgayCongThem(TreEm, NguoiLon, Giuong, demNgay + 1);
        }

        private decimal TinhGiuongNgayCongThem(decimal TreEm, decimal NguoiLon, decimal Giuong, decimal soNgay)
        {
            return TreEm * soNgay * ThemTreEmCongThem + NguoiLon * soNgay * ThemNguoiLonCongThem + Giuong * soNgay * ThemGiuongCongThem;
        }

        private decimal TinhGiaPhongTheoDem(DateTime gioVao, DateTime gioRa, int NguoiLon, int TreEm, int Giuong)
        {
            return TinhGiaPhongTheoNgayDem(gioVao, gioRa, NguoiLon, TreEm, Giuong, true);
        }

        /// <summary>
        /// Night: arriving before the checkout hour ends the stay that same day (05:00 on 17/9 ends
        /// 12:00 on 17/9); otherwise it ends the next day. Day: the same-day end applies only when
        /// there was no early surcharge.
        /// </summary>
        private DateTime TinhGioKetThucDem(DateTime gioVao, int GioCheckOutDem, bool tinhTheoDem, bool vaoSom)
        {
            if (tinhTheoDem)
            {
                if (gioVao.Hour < GioCheckOutDem) // < 12h vào 5h/9 => 12/9, 17/9 => 12/10
                    return gioVao.Date.AddHours(GioCheckOutDem);
                else // >= 12h vào 13h/9 => 12/10
                    return gioVao.Date.AddDays(1).AddHours(GioCheckOutDem);
            }
            else
            {
                if (!vaoSom && gioVao.Hour < GioCheckOutDem)
                {
                    DateTime gioKetThucDem1Ngay = gioVao.Date.AddHours(GioCheckOutDem);
                    return gioKetThucDem1Ngay;
                }
                else
                    return gioVao.Date.AddDays(1).AddHours(GioCheckOutDem);
            }
        }

        private decimal GetGiaDem(DateTime ngay)
        {
            Boolean LaNgayLe = false, LaCuoiTuan = false;
            KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

            if (LaNgayLe) return GiaPhongQuaDemNgayLe;
            else if (LaCuoiTuan) return GiaPhongQuaDemCuoiTuan;
            else return GiaPhongQuaDem;
        }

        private Dictionary<int, decimal> GetBangGiaGio(DateTime ngay)
        {
            Boolean LaNgayLe = false, LaCuoiTuan = false;
            KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

            if (LaNgayLe) return BangGiaGioNgayLe;
            else if (LaCuoiTuan) return BangGiaGioCuoiTuan;
            else return BangGiaGio;
        }

        private decimal GetGiaNgay(DateTime ngay)
        {
            Boolean LaNgayLe = false, LaCuoiTuan = false;
            KiemTraNgay(ngay, out LaNgayLe, out LaCuoiTuan);

            if (LaNgayLe) return GiaPhongNgayDemNgayLe;
            else if (LaCuoiTuan) return GiaPhongNgayDemCuoiTuan;
            else return GiaPhongNgayDem;
        }

        private decimal TinhGiaPhongTheoNgay(DateTime gioVao, DateTime gioRa, int NguoiLon, int TreEm, int Giuong)
        {
            return TinhGiaPhongTheoNgayDem(gioVao, gioRa, NguoiLon, TreEm, Giuong, false);
        }

        private bool TruongHopDacBietTinhDem(int GioBatBuocTinhDemTu, int GioBatBuocTinhDemDen, int GioVao)
        {
           return TrongKhoang(GioBatBuocTinhDemTu, GioBatBuocTinhDemDen, GioVao);
        }

        /// <summary>
        /// Inclusive at both ends. When denGio &lt; tuGio the range wraps midnight, e.g. 22 to 6
        /// matches 23 and 3.
        /// </summary>
        private bool TrongKhoang(int tuGio, int denGio, int gio)
        {
            if (denGio < tuGio)
            {
                return gio >= tuGio || gio <= denGio;
            }
            else
            {
                return gio >= tuGio && gio <= denGio;
            }
        }

        private decimal TinhGiaPhongTheoGio(DateTime gioVao, DateTime gioRa, int NguoiLon, int TreEm, int Giuong, Dictionary<int, decimal> dicBangGiaGio, int tongSoGio)
        {
            if (dicBangGiaGio.ContainsKey(tongSoGio))
            {
                decimal TongTienPhong = dicBangGiaGio[tongSoGio];
                ThemDienGiai(gioVao, gioRa, tongSoGio + " giờ", TongTienPhong);

                return TongTienPhong;
            }
            else if (dicBangGiaGio.Count == 48) // 2 dòng 24 và 48 giờ, từ 24 đến 48
            {
                decimal soTienNgayDem = dicBangGiaGio[24];
                decimal soTienNgayThem = dicBangGiaGio[48] - soTienNgayDem;
                int demNgayThem = tongSoGio / 24;
                // Example: 50 hours gives demNgayThem = 2 and soGioThua = 26; the total is 1 ×
                // (price48 − price24) + price26, or 0 for the part with no row 26.
                int soGioThua = 24 + tongSoGio - demNgayThem * 24;
                decimal TongTienPhong2 = dicBangGiaGio.ContainsKey(soGioThua) ? dicBangGiaGio[soGioThua] : 0;

                decimal TongTienPhong = (demNgayThem - 1) * soTienNgayThem + TongTienPhong2;
                ThemDienGiai(gioVao, gioRa, tongSoGio + " giờ", TongTienPhong);
                return TongTienPhong;
            }
            // An hour count that is neither in the table nor covered by the 48-row case is priced
            // at zero.
            return 0;
        }

        private void ThemDienGiai(DateTime gioVao, DateTime gioRa, string thoiGian, decimal soTien)
        {
            string dongCachTinhGia = "Từ: " + gioVao.ToString("dd/MM HH:mm") + " tới: " + gioRa.ToString("dd/MM HH:mm") + ", " + thoiGian + ": " + soTien.ToString("n0");
            sb.AppendLine(dongCachTinhGia);
            // The structured list is optional; the text detail is always written, so sb must
            // already be set by TinhGiaPhong.
            if(lstChiTiet != null)
            {
            ChiTietTinhGiaGio ctgg = new ChiTietTinhGiaGio();
                ctgg.TuGio = gioVao;
                ctgg.DenGio = gioRa;
                ctgg.ThanhTien = soTien;
                ctgg.DienGiai = thoiGian;
                lstChiTiet.Add(ctgg);
            }
        }

        public List<ChiTietTinhGiaGio> lstChiTiet;

        private void LayCauHinh(DataTable dt, string loaiPhongId, LoaiGiaGio loaiGia, ref Dictionary<int, decimal> d, LoaiDonGia loaiDonGia)
        {
            foreach (DataRow dr in dt.Rows)
            {
                int nhom = ConvertTo.Int(dr["NHOM"]);
                if (nhom == (int)loaiGia)
                {
                    string rdlphongid = dr["DLOAIPHONGID"].ToString();
                    // This is an exact string match, so a null loaiPhongId never matches, because
                    // DataRow.ToString gives "" for DBNull.
                    if (rdlphongid == loaiPhongId)// lấy đúng loại phòng
                    {
                        decimal dongia = 0;
                        switch (loaiDonGia)
                        {
                            case LoaiDonGia.NgayThuong:
                                dongia = ConvertTo.Decimal(dr["DONGIA"]);
                                break;
                            case LoaiDonGia.CuoiTuan:
                                dongia = ConvertTo.Decimal(dr["DONGIACUOITUAN"]);
                                break;
                            case LoaiDonGia.NgayLe:
                                dongia = ConvertTo.Decimal(dr["DONGIANGAYLE"]);
                                break;
                        }
                        // A zero or negative price leaves that hour out of the table, which
                        // shortens Count as used by the callers.
                        if (dongia > 0)
                        {
                            int gio = (int)dr["GIO"];
                            // The first row for an hour wins; later duplicates are ignored.
                            if (!d.ContainsKey(gio))
                                d.Add(gio, dongia);
                        }
                    }
                }
            }
        }
    }
}
