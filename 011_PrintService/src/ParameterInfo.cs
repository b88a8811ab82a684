/*
 * Flat settings object with no behaviour: apart from the int values CachChonGioTinhGia,
 * LamTronTien and QuyDoi1DiemSangTien and the string IpMayChuDichVuIn, every property is a bool.
 * LoadDonHangResult exposes one through its Info property.
 */
namespace PrintService
{
	public class ParameterInfo
	{
		public bool GopChungGiamGia { get; set; }
		public bool CoTienGio { get; set; }
		public bool CoKhuyenMaiTuDong { get; set; }
		public bool CoGiaMatHangTheoGio { get; set; }
		public int CachChonGioTinhGia { get; set; }
		public bool HienGiamGia { get; set; }
		public bool HienGiamGiaKhac { get; set; }
		public bool HienPhiDichVu { get; set; }
		public bool HienThue { get; set; }
		public int LamTronTien { get; set; }
		public bool HienPhiVanChuyen { get; set; }
		public bool HienThiXacNhanThanhToan { get; set; }
		public bool HienThiCuaSoNhapSoLuong { get; set; }
		public bool SuDungNhieuDonViTinh { get; set; }
		public bool HangCoKichThuoc { get; set; }
		public bool HangCoHanDung { get; set; }
		public bool NhapMotMatHangNhieuLanTrongPhieu { get; set; }
		/// <summary>
		/// Stored as an int, so only whole-number values fit; a fractional rate would need a
		/// different type.
		/// </summary>
		public int QuyDoi1DiemSangTien { get; set; }
		public bool InHoaDonTrenApp { get; set; }
		public bool InCheBienTrenApp { get; set; }
		/// <summary>
		/// Free text with no format check here; any string, including empty or null, is accepted.
		/// </summary>
		public string IpMayChuDichVuIn { get; set; }
		public bool CoMatHangCanInCheBien { get; set; }
		public bool TuDongInPhaChe { get; set; }
		public bool CoInPhaChe { get; set; }
		public bool ChoPhepInTamTinh { get; set; }
		public bool BatBuocInBill { get; set; }
		public bool LuaChonVoucherTuDanhSach { get; set; }
		public bool KichHoatLuuVetHoatDong { get; set; }
		public bool KiemTraXoaGiamDo { get; set; }
		public bool DoiTraHangTheoDon { get; set; }
		public bool BatBuocChonKhachHang { get; set; }
		public bool BatBuocChonSale { get; set; }
		public bool SuDungGiaTheoKhach { get; set; }
		/// <summary>
		/// A separate property from UserInfo.IsAdmin; nothing here keeps the two in step, so code
		/// must read the one that was filled for its case.
		/// </summary>
		public bool IsAdmin { get; set; }
		public bool ThanhToan { get; set; }
		public bool ThayDoiGiaBan { get; set; }
		public bool ThayDoiGiamGia { get; set; }
		public bool SuDungNhieuBangGia { get; set; }
		public bool SuDungTheMoCua { get; set; }
		public bool NhapSoLuongTangGiam { get; set; }
		public bool ThueTheoTungMatHang { get; set; }
	}
}
