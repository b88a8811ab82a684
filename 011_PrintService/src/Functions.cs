/*
 * Defines a flat set of public static string fields, each binding one name to one fixed string,
 * with no methods and no behaviour beyond holding these values. Most values are lowercase,
 * hyphenated GUID-style strings. Eleven are the numerals "1" to "11" written as strings, and two
 * are plain words. No two fields share a value, so a value found elsewhere maps back to at most
 * one name here. Callers read a field by name and compare or pass on its string, so any matching
 * depends on the value, not on the field name.
 */
namespace PrintService
{
    /// <summary>
    /// The fields are static but neither const nor readonly. Each one is set by its initializer
    /// when the class is first used. After that, any code may assign a new value, and every later
    /// reader sees it. Because they are not constants, they cannot serve as switch case labels or
    /// attribute arguments.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// GUID-style values are stored in lowercase with hyphens. Ordinary == or string.Equals
        /// comparison is ordinal and case-sensitive, so an uppercase or brace-wrapped form of the
        /// same GUID would not match this field.
        /// </summary>
        public static string CaLamViec = "00e5620e-c298-40a3-a88e-f23ffac15e8c";
        public static string DanhMucPhongBan = "015af470-9082-45b7-a212-72e5ab5dad45";
        public static string ManHinhBep = "03a62328-d850-421b-bf86-c74913cf5a13";
        public static string ThanhToanTraKhach = "0417e6b3-30f6-42ae-ba9d-a647dc6c5ffa";
        public static string DanhMucKhachHang = "0626a4b1-23e7-488d-bea9-f89df2c9ac5c";
        public static string LyDoThu = "074ddb79-062c-4f42-91be-b03cea984f88";
        public static string TrangThaiHienTai = "0a757b14-a9cd-42ba-ba38-7b1fc1acd697";
        public static string LichTrinhLamViec = "0c067d74-74c8-439e-b47e-aa192d5a2b84";
        public static string TheoDoiSuaChua = "0cfe7520-846a-4a04-a915-81c184f3fe2b";
        public static string BaoGia = "0f604f79-c63e-421a-879a-1421aee6434f";
        /// <summary>
        /// Not every value is a GUID: this field and ten others hold short numerals as strings, so
        /// code that tells values apart by length or format has to allow for both forms.
        /// </summary>
        public static string DangNhap = "1";
        /// <summary>
        /// Numeric-looking values compare as text. For example, "10" is not equal to "1", and an
        /// ordinal sort of the numerals gives 1, 10, 11, 2, 3 and so on, not numeric order.
        /// </summary>
        public static string XoaDuLieu = "10";
        public static string CanhBaoBaoHanh = "106d6443-1b68-448a-bf3d-a48e240f2fe2";
        public static string BanNhanh = "107eb7dc-d866-4019-af98-cb25d570d399";
        public static string BaoCaoBi = "11";
        public static string LuuVetHoatDong = "12c42e97-0361-47c1-9358-4585bce45170";
        public static string DanhGiaDichVu = "1319f99e-9da8-4644-aa98-0fd48e0aa146";
        /// <summary>
        /// This value begins with 001da731, so it sorts first among the GUID-style values even
        /// though it sits among entries starting with 13. The position of a field in the class has
        /// no effect, since every field is read by name.
        /// </summary>
        public static string TraBaoHanh = "001da731-e576-4da3-b620-810d8a717142";
        public static string KhoaBangXepCa = "135aaf99-11ae-4c95-bf47-1696c6d80b68";
        public static string BaoCaoDoanhThuTheoThangTrongNamApp = "14ebc340-fca3-4e99-965b-ad55fcb9dbde";
        public static string XoaGiamDoSauInTamTinh = "155efce4-4c17-4934-b7d3-1d93eeffaffe";
        public static string PhanKhachHangVaoCuaHang = "161e2edb-9b8e-4222-9aff-bf4d1978941e";
        public static string CongNoKhachHangBanDau = "166f351e-88dc-4d98-968b-44e5971cd6f2";
        public static string XuatLaiDinhLuong = "167fae33-b582-49c8-b433-1ea12f071ad1";
        public static string ThuNoHangLoat = "16b269e2-9812-47ca-8a56-7510387eeea0";
        public static string MayChamCong = "178316c8-9bb2-4917-9ec3-00d37af12615";
        public static string TheoDoiTheTraTruoc = "1d3b113b-3f7b-4b33-93ce-e1bf7734a60c";
        public static string BaoCaoBieuDoChiTheoLyDoApp = "1eac0ad6-7228-4c74-9b04-9616f279e2e7";
        public static string NhanBaoHanh = "1f3afffa-2d2f-4ee8-9658-21c3bb2bfd9d";
        public static string XeGiaoHang = "1f81735e-9982-48f3-8095-bca78d951d45";
        public static string ThuVienAnh = "2";
        public static string PhanBoChiPhiTheoDon = "20bc362c-46f3-4cc3-acf6-a41ce1cdd8ea";
        public static string MoKhoaBangLuong = "230bcf18-0461-4bf1-9272-8b83ee2c541d";
        public static string DuLieuVaoRa = "24c92099-1331-4584-8c00-689cb86869eb";
        public static string TinhLuong = "26f7543d-47fb-4622-a374-2c73d175081b";
        public static string NhapHangVaoKho = "288c3087-8455-40dc-a4ac-9ba1c3f69295";
        public static string XacNhanXuatKhoBanHang = "296b4cb0-9617-441b-a2d2-85a37f11f6a6";
        public static string DangKyNghi = "2a97178c-b4b7-44fe-a9d7-a5a087d8e650";
        public static string XoaGiamDoSauInPhaChe = "2f64b7fc-4c54-44b6-b43d-c82d2d9583f4";
        public static string QuanLyNguoiDung = "3";
        public static string HoaDonHuy = "30a07e76-b8b1-4c11-964c-905228c555bf";
        public static string BatTatKiemTraPhong = "32f767a7-cdda-4d51-8841-e92a82cc3219";
        public static string PhanBoChiPhi = "34439b6a-b153-441d-b51f-2dfedbf706e6";
        public static string KhachTraLaiHang = "357f8bf5-94f8-4a0b-a121-d16e0a13d7ac";
        public static string BanTinNoiBo = "35f1b055-1b51-4675-af89-d873512946e3";
        public static string XacNhanNhapKho = "3a425cb3-8d8a-4ba0-af1e-bf288b74d83a";
        public static string CongNoKhachHang = "3aa7b05d-7b37-4803-9feb-ad4ed725468d";
        public static string BaoCaoHoaHongNhanVien = "3c049d36-01e6-4cb3-8d77-e002dbfbb91d";
        public static string TonKhoBanDau = "3d06a7ba-ccd0-4961-b244-fc6329bd1a9b";
        public static string GopBan = "3d93a97e-a625-42e4-bbff-78d1e6b6b1bb";
        public static string DieuPhoiGiaoHang = "3da0c80c-0861-4955-ab22-f508b909f63b";
        public static string ThayDoiGiaBan = "3dddea81-dad5-4954-89c9-63383b3a9a6e";
        public static string KhoaBangCong = "3e95209f-8063-4165-a2d3-45e062c2d0c5";
        public static string TaoMoiCoSoDuLieu = "4";
        public static string DuyetPhieuChi = "45054afd-f1b6-4fb8-8d4e-9945cf2b754e";
        public static string ThanhToan = "459ecbbf-52b8-4be1-b890-5a1b5b08192b";
        public static string PhanLoaiLoi = "4874a740-ab4b-47db-bde0-f378871c50ab";
        public static string DanhMucLoaiQuy = "4b8b9bf7-f9ad-4198-bc72-7f23199d46e4";
        public static string DanhSachDuAn = "4dd76c70-85d3-451c-a0a8-84ce89552229";
        public static string XuatTraHang = "4edb202d-bed5-4a55-883f-42fbb7bcf21f";
        public static string SaoLuuCoSoDuLieu = "5";
        public static string DotKhuyenMai = "51765b56-0a97-4528-ae07-3b917ebcd546";
        public static string PhieuThuTienMat = "53a4f890-fc83-45e1-8d55-a9bfada8c688";
        public static string XacNhanXuatKho = "53e55822-94d3-4c28-8831-734cd679d906";
        public static string ChamSocKhachHangSauMua = "55261b89-d25a-4a38-bca7-56a55c5cef6c";
        public static string BaoCaoDoanhThuTheoChiNhanhApp = "55b1bc24-7fdb-4cb4-ab8e-6b13111c1ab7";
        public static string NhanTuNhaCungCap = "58551727-a4a1-4c60-bc3a-7ac574a2c41e";
        public static string TonNhieuKho = "5a6cdb39-9f32-470e-ad46-fbdf89cb0a64";
        public static string QuanLyDonGiao = "5acc378e-e098-4d70-b364-a00b5f8ca882";
        public static string PhucHoiCoSoDuLieu = "6";
        public static string CaiDatMayKiemKho = "649e327d-af66-4bd2-8d8f-1238bbdda1e4";
        public static string CongViec = "64e6e589-5f82-489a-a7a4-7110d5d354b9";
        public static string XemThongKeNhieuTaiKhoan = "67aef7a1-7d49-4c55-a2da-9d8a868e8e4b";
        public static string MoKhoaBangXepCa = "6901344f-1957-46f0-94cb-b991abe1d706";
        public static string CauHinhToanHeThong = "7";
        public static string BaoCaoLaiLoTheoBieuDoApp = "70a8a68d-2289-450f-8998-a96c2fafca96";
        public static string DatMuaHang = "7146cf1a-387b-40b1-a4a8-6a1f1634b713";
        public static string XepCaLamViec = "77ae900e-e0f4-4c85-8520-8cbdaf6964cf";
        public static string LichSuBaoHanh = "7a11f144-fca0-48f6-b42b-87eaee0109bf";
        public static string ChuyenBan = "7dd58a80-ab72-4abc-a5ac-ea3452a5a7a4";
        public static string XuatKhac = "7e4b74da-ed50-4b2f-a045-5b762008bfd7";
        public static string PhanBoKhacCuaHang = "7e984054-8f17-4906-a9a3-da7ffdc6617c";
        public static string SuDungGiaThoaThuan = "7fced16e-c446-474f-ba16-07c60e224236";
        public static string BaoCao = "8";
        public static string QuanLyBanHang = "813395e9-4018-440c-85ab-69a23834c6a6";
        public static string TrangThaiDonGiao = "84fcf1a4-be5d-43be-9d92-c16b2d52e6e0";
        public static string TonQuy = "85106c41-bad2-480f-b880-63731f4e6897";
        public static string MaXacThuc = "861f8b42-a43d-44a9-9840-192d0cbbad30";
        public static string KhachHangTiemNang = "86eaf00b-64dc-4623-9fe3-c329a0747de5";
        public static string DanhMucTinTuc = "8a11c8c3-ab05-4601-8f3c-4e31278812ca";
        public static string DangKyDiMuonVeSom = "8d79a7a0-17bd-49cb-a79f-68aebc967828";
        public static string NhanSua = "8f2669dd-a0a7-4737-ac93-b0215ea74405";
        public static string DanhMucMatHang = "8f6c0f0e-af7f-4563-9adb-0bf74affbbe5";
        public static string ChoPhepSaoChepDuLieu = "9";
        public static string DeNghiThanhToan = "9006b058-9589-4330-aa53-742c895a0259";
        public static string KyHieuCong = "9033efb2-b1c7-4937-9691-d81e9f534822";
        public static string TrichKhauHaoTaiSanCoDinh = "942d14c6-e38b-4ab5-9ac0-86f06d7d1d73";
        public static string BaoCaoLaiLoTheoLoaiDoApp = "95684b67-2d67-47f7-81cc-bc1f718b9903";
        public static string GhiChuTopping = "9974d9a3-64e1-43e5-80a7-f831b4d48d0f";
        public static string TaiSanCoDinh = "9a715ba0-9a2d-412e-8b1a-119fdb2cb6c3";
        public static string KhoaSo = "9b6ebda1-d84d-424f-aec2-c3816073ceb7";
        public static string TinhLaiGiaVon = "9cef2730-deff-46d3-ab38-4aee8992c0a8";
        public static string DanhSachVoucher = "9ffddc68-a80b-4576-b1b5-67e812cdc984";
        public static string DuyetPhieuThu = "a0e5cf26-dfee-4470-b942-dcbca9faf5cb";
        public static string DangKyDoiCa = "a262b7ad-c0a0-4a2c-9cd0-e8b4fc1dbf43";
        public static string ThayDoiGiamGia = "a2cc4383-d884-4cd8-81ac-043107068206";
        public static string DanhMucBangGia = "a7afad38-fb60-49c4-8dc0-90723cb6b799";
        public static string TonKho = "a95624a7-b911-4f9a-b106-e9e339e5452f";
        public static string HoaDonBanHang = "a9e9ad84-f21c-4681-bee9-a5373947e7b3";
        public static string XacNhanChuyenKho = "aa5656dc-80d4-4474-86e9-461199c4f82a";
        public static string TrangThaiKhachTiemNang = "aa939d7b-2f00-4322-a66a-5388a969e5f5";
        public static string ChuyenKho = "ab516f76-bfda-45a3-a668-bfc08fdec64f";
        public static string SuaHoaDonSauKhiInGop = "abca46ad-d7c0-4157-baf5-3af38dcbc83b";
        public static string KiemKeKho = "aca4b976-9efc-434f-94b4-72bdb661b698";
        public static string Emenu = "b2040945-bf31-4b93-ac2b-d5d01b50441d";
        /// <summary>
        /// This value is a word rather than a GUID or numeral, so under ordinal comparison only
        /// this exact spelling and casing matches it.
        /// </summary>
        public static string BaoCaoTheoThangApp = "BaoCaoTheoThang";
        public static string XemGiaBan = "bbb9bd73-4ba0-4593-be43-5d8e4a34566b";
        public static string DanhMucNhaCungCap = "bc558211-4f6c-4556-bcfe-77e805935a17";
        public static string MoKhoaBangCong = "bf34c695-eb8c-42c1-9255-b770fd5a17ce";
        public static string GiaoHangTrenApp = "c1e310b8-a86d-4165-99c5-3659cf9aced0";
        public static string TheoDoiChoThue = "c6f1b201-9d9e-40ae-ab9e-2445bacb1e7e";
        public static string TongHopChamCong = "c7f79b4c-a488-478e-881c-786681b5d5a1";
        public static string DiemThanhVien = "d1c41814-0207-401d-967d-b11ead74de87";
        public static string MatKhauWifi = "d26e3b7d-32c6-446d-97c1-a88c350450c1";
        public static string DanhMucFile = "d2b1aa91-d8ee-4c6a-a995-65b4885c08f6";
        public static string CongNoNhaCungCapBanDau = "d3d848c9-8ba5-485d-beea-4698ee9bc113";
        public static string DanhMucTinKhuyenMai = "d40ad5d1-af9f-43d7-ab44-6eafc9b346d2";
        public static string ThongKeDoanhThu = "d507afed-6bfc-4993-a2d3-83cd05d58a41";
        public static string BaoCaoBieuDoThuTheoLyDoApp = "d533e3fa-88c9-4c22-982d-e60cf3b7656b";
        public static string BieuDoKhachHangDanhGiaApp = "d6463493-c822-4bf0-bb34-133ab015cf7d";
        public static string LyDoChi = "d71e37b5-56e7-4bb9-a6d7-bbbf0c2368c1";
        public static string CongNoNhaCungCap = "d791178c-740c-49f0-8599-3e44f268ae98";
        public static string DuyetDeNghiThanhToan = "d841618e-39fd-4ee7-a5fe-17ce56714af9";
        public static string BanDoViTri = "d9bbce65-7d4a-40a1-94fd-a38613112934";
        public static string XemThongKe = "da232aa9-ea51-4826-a171-a05fa13c87c2";
        public static string DanhGiaNhanVien = "de46a4d6-fbca-44ca-90eb-8acdb7f40dc6";
        public static string SanXuat = "e00bbc0b-b8ab-4d2d-9eb3-342529b8451b";
        public static string NhapDuLieuTuHeThongCu = "e185f3ab-e0da-4f1b-a08e-0ee6266795b6";
        public static string BaoCaoDoanhThuTheoLoaiDoApp = "e353937f-902a-44d5-800a-f01f79737a88";
        public static string KyThuatThucHien = "e4c7bff1-4ff5-4d88-a54b-7388ac38ca75";
        public static string BaoCaoDoanhThuTheoNhomHangApp = "e701e361-fd16-4bf8-a46c-0990e44a1619";
        public static string DanhMucKhoHang = "e7c6982e-311e-4a3f-85da-0d3544b379f4";
        public static string DanhMucNhanVien = "ea459123-cc3b-4e89-8e9b-80356583bd93";
        public static string CaiDatMayIn = "ebc32c9b-d534-4c7b-b00d-d34b0decb301";
        public static string PhieuChiTienMat = "ec1d7c81-c2d4-4572-b7db-e7fce41b4755";
        public static string ThongKeMatHangBan = "ed9364e2-8205-4b5e-a805-31e629c1550f";
        public static string KyLuong = "ef17f46d-a0a5-4b0f-9e7c-be67d8e87dad";
        public static string KhachDatHang = "efddba87-cdfa-4d7e-9f25-3c8d3afcf2dc";
        public static string GuiToiNhaCungCap = "f039e96e-3195-4846-b21f-d28a128fb2c7";
        public static string KhoaBangLuong = "f0f8fdfd-c98d-4ee1-abb4-11384df73f7f";
        public static string NapTienVaoTheTraTruoc = "f3b765bd-b345-4477-9e8f-aceb746f9776";
        public static string TraDo = "f5f70c44-ba9b-44c4-bc02-de454e446280";
        public static string TheoDoiBaoHanh = "f772b8e1-153b-4641-a033-52932ffd55ae";
        public static string XemGiaNhap = "f7bd251f-5383-40a0-8d3f-7bbbada4aa9c";
        public static string XuatHoaDonDienTu = "f8eda9dc-4fab-4a80-a3f7-6b50e2d8132a";
        public static string DangKyLamThem = "fa1c989c-2da7-4c48-b044-4b9996db1d16";
        public static string BaoCaoLaiLoTheoNhomHangApp = "fcd1e35d-5276-4aaf-baec-cf3c6e3905a4";
        public static string DanhMucCuaHang = "fe0bf472-40ad-4a0d-990e-3aa5b1b3783c";
        /// <summary>
        /// The last field also holds a word. A new entry needs a value that no existing field uses;
        /// otherwise a value found elsewhere could no longer be mapped back to a single name.
        /// </summary>
        public static string ThongKeNhanhApp = "ThongKeNhanh";
    }
}
