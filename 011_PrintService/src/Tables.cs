/*
 * Holds four groups of string constants that other code uses as names and identifiers, with no
 * logic, shared state or required call order. Tables gives each name as a string spelled exactly
 * like the constant, and TableIds pairs those same names with strings in GUID layout. Forms and
 * Menus hold further GUID-layout strings under names of their own. Every member is a const, so the
 * compiler copies its value into each place that reads it, and an edited value reaches another
 * assembly only after that assembly is rebuilt.
 */
namespace PrintService
{
    /// <summary>
    /// Each value equals its constant's name, so Tables.DMATHANG evaluates to "DMATHANG". Renaming
    /// a member without changing its string, or changing the string alone, breaks that match for
    /// any caller that expects the two to agree. The members sit under the same comment headings,
    /// in the same order, as the members of TableIds.
    /// </summary>
    public class Tables
    {
        // HTHONG
        public const string SGROUPUSER = "SGROUPUSER";
        public const string SUSER = "SUSER";

        // DUYET
        public const string SMENU = "SMENU";
        public const string SFORM = "SFORM";
        public const string STABLEDESC = "STABLEDESC";
        public const string SFUNCTION = "SFUNCTION";
        public const string SCONFIG = "SCONFIG";

        // REPORT
        public const string SREPORT = "SREPORT";
        public const string SCONFIGGROUP = "SCONFIGGROUP";
        public const string SREPORTTEMPLATE = "SREPORTTEMPLATE";
        public const string STEMPLATE = "STEMPLATE";
        public const string SANALYSIS = "SANALYSIS";

        // DATA
        public const string STRACKING = "STRACKING";
        public const string STRACKINGTYPE = "STRACKINGTYPE";

        // WIN
        public const string DNHOMMATHANG = "DNHOMMATHANG";
        public const string DMATHANG = "DMATHANG";
        public const string SCOLUMN = "SCOLUMN";
        public const string DLOAIMATHANG = "DLOAIMATHANG";
        public const string DDONVITINH = "DDONVITINH";
        public const string DLOAIDO = "DLOAIDO";
        public const string DTHUCDON = "DTHUCDON";
        public const string DCUAHANG = "DCUAHANG";
        public const string DMOHINH = "DMOHINH";
        public const string DKHOHANG = "DKHOHANG";
        public const string DGIAMATHANG = "DGIAMATHANG";
        public const string DNHOMNHACUNGCAP = "DNHOMNHACUNGCAP";
        public const string DNHACUNGCAP = "DNHACUNGCAP";
        public const string DNHOMKHACHHANG = "DNHOMKHACHHANG";
        public const string DKHACHHANG = "DKHACHHANG";
        public const string DNHANVIEN = "DNHANVIEN";
        public const string TDONHANG = "TDONHANG";
        public const string TDONHANGCHITIET = "TDONHANGCHITIET";
        public const string DKHUVUC = "DKHUVUC";
        public const string DBAN = "DBAN";
        public const string DBIEUTUONG = "DBIEUTUONG";
        public const string DNHOMHIENTHI = "DNHOMHIENTHI";
        public const string DLOAIPHONG = "DLOAIPHONG";
        public const string DLOAIHINHKHUYENMAI = "DLOAIHINHKHUYENMAI";
        public const string DDOTKHUYENMAI = "DDOTKHUYENMAI";
        public const string TDONHANGGIO = "TDONHANGGIO";
        public const string DBANGGIA = "DBANGGIA";
        public const string TINCHEBIEN = "TINCHEBIEN";
        public const string DBANGGIANGAYDEM = "DBANGGIANGAYDEM";
        public const string DBANGGIACHITIET = "DBANGGIACHITIET";
        public const string DBANGGIATHEOBAN = "DBANGGIATHEOBAN";
        public const string DBANGGIATHEOKHUVUC = "DBANGGIATHEOKHUVUC";
        public const string TNGUOIDUNGTHEOCUAHANG = "TNGUOIDUNGTHEOCUAHANG";
        public const string DXE = "DXE";
        public const string DLOAIQUY = "DLOAIQUY";
        public const string TLUUVETHOATDONG = "TLUUVETHOATDONG";
        public const string DDINHLUONG = "DDINHLUONG";
        public const string DMAYINCHEBIEN = "DMAYINCHEBIEN";
        public const string DMAYINHOADON = "DMAYINHOADON";
        public const string DGHICHUPHACHE = "DGHICHUPHACHE";
        public const string DNHOMKHACHLOAIDO = "DNHOMKHACHLOAIDO";
        public const string TDONHANGHUY = "TDONHANGHUY";
        public const string TDONHANGHUYCHITIET = "TDONHANGHUYCHITIET";
        public const string DMATHANGMACDINH = "DMATHANGMACDINH";
        public const string TTHUCHI = "TTHUCHI";
        public const string DDOTKHUYENMAICHITIET = "DDOTKHUYENMAICHITIET";
        public const string DNHOMGHICHU = "DNHOMGHICHU";
        public const string DGHICHUMATHANG = "DGHICHUMATHANG";
        public const string DNHOMVOUCHER = "DNHOMVOUCHER";
        public const string DVOUCHER = "DVOUCHER";
        public const string TKHOASO = "TKHOASO";
        public const string TKHOASOCHITIET = "TKHOASOCHITIET";
        public const string DTKTHEOKHUVUC = "DTKTHEOKHUVUC";
        public const string TKIEMTRAPHONG = "TKIEMTRAPHONG";
        public const string DBANGGIAGIO = "DBANGGIAGIO";
        public const string DBANGGIAGIOCHITIET = "DBANGGIAGIOCHITIET";
        public const string TLUUTAM = "TLUUTAM";
        /// <summary>
        /// Both this class and TableIds end with TLUUTAMCHITIET. A member added here has a GUID
        /// counterpart only if a member with the same name is also added to TableIds.
        /// </summary>
        public const string TLUUTAMCHITIET = "TLUUTAMCHITIET";
    }

    /// <summary>
    /// Declares the same member names, in the same order, as Tables. Each value is a 36-character
    /// string in 8-4-4-4-12 hexadecimal GUID layout rather than the name itself. The two classes
    /// are linked only by matching identifiers, and no code here connects them. A name added to one
    /// class and not the other has no counterpart.
    /// </summary>
    public class TableIds
    {
        // HTHONG
        public const string SGROUPUSER = "274f4305-306a-4383-abae-63aa63ff4e24";
        public const string SUSER = "18af7089-a042-41aa-a75f-ca91918a7188";

        // DUYET
        public const string SMENU = "87d0a036-af90-41a1-9fa8-5a68b08739dc";
        public const string SFORM = "2ce05dd7-41f7-4c01-a296-b76e99831c29";
        public const string STABLEDESC = "918dd020-2216-43c8-898a-c0a2fa1feedd";
        public const string SFUNCTION = "b6d385ab-3056-4cb4-8c72-3744262d76c9";
        public const string SCONFIG = "420eadf2-5a80-4df9-8a44-f3a3da52496f";

        // REPORT
        public const string SREPORT = "5da77332-cdc1-4847-a0d3-431de3d9dc15";
        /// <summary>
        /// SCONFIGGROUP, SREPORTTEMPLATE and STEMPLATE differ from SGROUPUSER and from each other
        /// by only one or two characters: 274f4305 versus 284f4305 versus 294f4305, and 306a versus
        /// 301a. These four values are still distinct from one another. Any copy or edit of them
        /// needs a character-by-character check, because a single slip would give two tables the
        /// same identifier.
        /// </summary>
        public const string SCONFIGGROUP = "284f4305-306a-4383-abae-63aa63ff4e24";
        public const string SREPORTTEMPLATE = "284f4305-301a-4383-abae-63aa63ff4e24";
        public const string STEMPLATE = "294f4305-306a-4383-abae-63aa63ff4e24";
        public const string SANALYSIS = "09d2482d-724f-47ff-a940-6fbe1b044c68";

        // DATA
        public const string STRACKING = "e8fbf82d-d439-40a3-8bab-d51c12399954";
        public const string STRACKINGTYPE = "ba8a1d03-98ef-44db-8ae5-197cc923b200";

        // WIN
        public const string DNHOMMATHANG = "dd7c15d6-39a7-477d-9f42-dd76655935f1";
        public const string DMATHANG = "52db0801-3189-40e1-9c00-b4f856da662d";
        public const string SCOLUMN = "afcdc505-6e9a-4512-9e4e-7df3440af18d";
        public const string DLOAIMATHANG = "ac242dde-9afe-4b8d-a95a-1775aede084d";
        public const string DDONVITINH = "8b8fc7e7-2d47-48bb-acd8-0d590451bee0";
        public const string DLOAIDO = "90348cc7-9412-449f-a1f6-89c3ee336c0b";
        public const string DTHUCDON = "c34521ec-1239-43f7-be24-fb21a80b6b80";
        public const string DCUAHANG = "1660d19a-7965-409d-8471-8bbf12ee290d";
        public const string DMOHINH = "a86df021-1740-463e-ac89-451422a08034";
        public const string DKHOHANG = "037a71b3-0c14-4872-92df-4b2621c8ef9b";
        public const string DGIAMATHANG = "ac4d88d6-6b7e-474a-80cd-ab14e1fc3ecf";
        public const string DNHOMNHACUNGCAP = "fb05ad65-6953-46ad-ba45-c6ffc5fc48b1";
        public const string DNHACUNGCAP = "ff904939-5cb4-4d11-ab37-744905039ae1";
        public const string DNHOMKHACHHANG = "edf9f7f9-92a1-4771-bc31-cd248afca07a";
        public const string DKHACHHANG = "ec674e60-ed2f-41e9-a504-8171df2d7f07";
        public const string DNHANVIEN = "d9cfda78-d288-44a1-b7a4-0236877016dd";
        public const string TDONHANG = "f90c1630-51d7-41b5-9757-ff4bc96e2b70";
        public const string TDONHANGCHITIET = "c7bf1f97-68a6-48cd-a724-762beeb36e47";
        public const string DKHUVUC = "b4a82947-2208-4ad3-85a7-7f8257d84a92";
        public const string DBAN = "70c914e1-fb8c-436c-aae5-5689e7b2d5db";
        public const string DBIEUTUONG = "dcc30033-47f5-42d8-a3ac-8f9b86c247d4";
        public const string DNHOMHIENTHI = "0ca13db8-85c6-4430-91f5-24c1d6f897b6";
        public const string DLOAIPHONG = "f73be79f-1499-4e57-adc0-6ae2fe53376c";
        public const string DLOAIHINHKHUYENMAI = "39ff882c-e8f6-4c19-9690-4a82dcbddf8c";
        public const string DDOTKHUYENMAI = "6e9ad3e2-ea15-4d9f-ac0e-bd8b85966658";
        public const string TDONHANGGIO = "88ab3cf2-86a3-4e12-8f2c-da6136644ace";
        public const string DBANGGIA = "de851f26-da34-490b-a401-16ebb7b0b062";
        public const string TINCHEBIEN = "c91ce093-b2f6-49e6-9f81-de029e52166e";
        public const string DBANGGIANGAYDEM = "cf512d4e-41c1-4ae6-99d1-63fecb26d8a9";
        public const string DBANGGIACHITIET = "d8a51034-30e6-4f22-8ae2-079cac033e61";
        public const string DBANGGIATHEOBAN = "e9f18f45-59cb-4db1-b71d-0b4fa104dbf7";
        public const string DBANGGIATHEOKHUVUC = "6bd63565-5356-4695-82f4-39af8a4e9fbb";
        public const string TNGUOIDUNGTHEOCUAHANG = "89b948be-5d59-4d7a-89a5-56da59bdcaa8";
        public const string DXE = "3bc227cb-af4e-40b9-9b79-0de65f6185b1";
        public const string DLOAIQUY = "faed64e5-04b7-418e-806a-af28b376f99e";
        public const string TLUUVETHOATDONG = "cd48728d-1d54-41d0-9ad4-5b9876d2fa15";
        public const string DDINHLUONG = "db04ba96-8afd-40c8-803a-c02c66938110";
        public const string DMAYINCHEBIEN = "2d8b334c-b8b0-4719-b0ec-6d1c5b33cd17";
        public const string DMAYINHOADON = "10924578-ce18-4398-acad-56594730257b";
        public const string DGHICHUPHACHE = "8fef54da-e0a4-4c03-86a4-48429dfa10c8";
        public const string DNHOMKHACHLOAIDO = "5e37ab6d-4b33-43da-a743-7da381321799";
        public const string TDONHANGHUY = "b7865f74-25db-4b3f-a8e5-4d9fc006666d";
        public const string TDONHANGHUYCHITIET = "f87bbeeb-f402-4b96-80fd-b045d98af26e";
        public const string DMATHANGMACDINH = "10984d1a-a5dc-45b9-8de2-f29ee2df5ac5";
        public const string TTHUCHI = "c808b933-a3d0-4651-b437-138ae1600881";
        public const string DDOTKHUYENMAICHITIET = "1afbc1f5-ae78-47de-87ce-f226770297da";
        public const string DNHOMGHICHU = "a2c3bfbe-4b43-462a-8059-eef31fccc589";
        public const string DGHICHUMATHANG = "bbcbce93-07d9-4f88-ad3d-6f5d251201a0";
        public const string DNHOMVOUCHER = "045e68b9-688f-4ace-8c74-a233c80486ef";
        public const string DVOUCHER = "f0e83e7e-68ae-457c-a44e-b29bcd67e050";
        public const string TKHOASO = "ff9e3318-5fff-4a9e-976a-521bdda5429c";
        public const string TKHOASOCHITIET = "ef6ef0c5-1d4f-4e2c-b452-a8c744397091";
        public const string DTKTHEOKHUVUC = "92f29f46-f875-46ca-bad0-f96512609d94";
        public const string TKIEMTRAPHONG = "81d14b21-6fc3-4cc0-b576-8560bb8c750b";
        public const string DBANGGIAGIO = "83eb1681-24d6-4dc2-b501-a09875d51f94";
        public const string DBANGGIAGIOCHITIET = "7cd2de7e-34bd-41f0-9e6c-70d0323589cd";
        public const string TLUUTAM = "54ee709d-0b58-4e7a-bad2-e2dcff9f1caa";
        public const string TLUUTAMCHITIET = "876a5788-87e2-4c6e-91fe-e0f3b6738a84";
    }

    /// <summary>
    /// Holds form identifiers in the same GUID layout as TableIds, under names that do not come
    /// from Tables. Several names also appear in Menus, and each time the value differs. The class
    /// name, and not the member name alone, therefore decides which identifier a caller gets.
    /// </summary>
    public class Forms
    {
        //GUI
        public const string ChonLoaiGia = "13c60797-dec3-4fd6-b24b-6ace6d23bc98";
        public const string KhuVucControl = "03f19315-69fb-4bd5-8719-480cca1ef401";
        public const string LuuVetHoatDong = "24aa555f-ca06-4c18-ae42-7a2c352b90e7";
        public const string GiamGiaNhomHang = "3aae4e53-0f7c-400c-b0c2-69ae51ba5c61";
        public const string NhapSoLuong = "505c8065-d04f-46db-a737-def1152ef008";
        public const string DoiGioDichVu = "3988f40b-d1c3-4bbd-86bf-d85fbd6cb268";
        public const string XacNhanThanhToan = "96f6da47-1d5f-48b3-bf07-35bfbece457a";
        public const string NhapSo = "4c2227bc-da99-479c-8e1e-46332b11d10d";
        public const string XacNhanMatKhau = "9420d2bf-565f-4172-ad38-ca2355d20fed";
        public const string NhapGhiChu = "1098d006-1e64-49ea-a697-56e35c3e1116";
        public const string NhapGhiChuCheBien = "36bb1089-a4f0-4fc4-aef3-bd303e237845";
        public const string NhapSoLuongYeuCau = "43922a63-14f5-4197-9233-a2fa30b6ec15";
        public const string ChonVoucher = "ae560bfc-98aa-45a3-be97-ed2cd63a1246";
        public const string TheTraTruoc = "9e8aa769-ddb8-4022-babc-4173d1b9daca";
        /// <summary>
        /// ChuyenBan is one of many members in this class, and its value shares its layout with all
        /// the others here. Nothing in the string itself marks it as a form identifier rather than
        /// a table or menu identifier. Only the member it is read from tells them apart.
        /// </summary>
        public const string ChuyenBan = "0001db41-ae50-40e5-bb70-4ac3233e0d6d";
        public const string CheckInPhong = "de432519-5ccb-4cbc-b40c-ebd1bfec3750";
        public const string CheckOutPhong = "b836baf3-6ba7-4171-97b1-21fafd808b86";
        public const string ChonBangGia = "f7a5096f-8f5a-46a9-8d27-267579b742fc";
        public const string DoiGioHat = "4ead113b-c2b4-4f7d-a9f8-de6a0eba5a5b";
        public const string TraDo = "b6136c90-366e-48a5-8cff-ffbcd3d2fdb8";
        public const string ThemMatHangMo = "0aaaf248-9672-43a6-b5bf-1a55ec024f21";
        public const string TruTichLuy = "64dbd489-909f-4349-8727-2217974dd4e1";
        public const string ThemKhachHang = "b42a3140-3206-43ea-90c7-36729fb95f9d";
        public const string QuanLyKhachHang = "b7757bbd-e779-4e01-9c69-cbd184f1e67c";
        public const string ThemMatHang = "304b2e58-1e70-4043-82a5-7f1308196db6";
        public const string ChonHoaDonLuuTam = "ebed4322-0b5d-4101-abd6-0dfe26ec87d7";
        public const string QuanLyBanHang = "46d4cc32-282a-4d58-a109-bcb820c63f3c";
        public const string ThongKe = "5381737b-8498-406f-8f11-292f6bc19d36";
        public const string ThemMatHangComboMo = "7839d846-0581-4627-8060-30556df887b8";
        public const string ToppingItem = "a5f49fc8-d50f-4fe3-ab53-fb92177d1e78";
        public const string ThemMatHangTraSua = "63e0eb12-6569-4fa3-a0cf-e65952d88439";
        public const string ChonTheKhachHang = "efa9e002-c8b9-44e3-9933-7d011d86b892";
        /// <summary>
        /// TDONHANG0Ae reuses the TDONHANG name from Tables with a suffix added. It is a Forms
        /// member, however, and its value, aaf252bb…, differs from TableIds.TDONHANG, which is
        /// f90c1630…. The two cannot be swapped for one another.
        /// </summary>
        public const string TDONHANG0Ae = "aaf252bb-ed11-4077-8852-5e453a6881a3";
    }

    /// <summary>
    /// Holds eight menu identifiers in the same GUID layout as Forms. LuuVetHoatDong, QuanLyBanHang
    /// and ThemMatHang are declared both here and in Forms, each time with a different value. For
    /// example, Menus.ThemMatHang is 3b82a689… while Forms.ThemMatHang is 304b2e58…. Code that asks
    /// for a menu has to qualify the name with Menus.
    /// </summary>
    public class Menus
    {
        public const string HoatDong = "656a8029-7c0d-43cb-a3a6-737e8de32427";
        public const string HoaDonBanHang = "5916defd-c627-4ab4-b7ba-231172c02b51";
        public const string SuDungDichVu = "7c3ddd54-c17d-4d3c-be25-36a77724af0b";
        /// <summary>
        /// Forms.LuuVetHoatDong is 24aa555f…, and this member is b74143a2…. Reading the name from
        /// the wrong class therefore gives a string that does not match the intended menu entry.
        /// </summary>
        public const string LuuVetHoatDong = "b74143a2-a9d0-42d6-a220-e58762342ef0";
        /// <summary>
        /// Forms.QuanLyBanHang is 46d4cc32…, while this member is e6d5dfcf…. These are two separate
        /// identifiers, even though they share a name.
        /// </summary>
        public const string QuanLyBanHang = "e6d5dfcf-484c-4cb6-a97c-7b4d3287111c";
        public const string ThemMatHang = "3b82a689-be4f-4308-a16a-0e39adf25130";
        public const string DanhMucKhachHang = "74b3494e-1c64-4357-8fae-52784e30f9b7";
        /// <summary>
        /// HoaDonBanHangCamUng and HoaDonBanHang above share a name prefix, but their values,
        /// 84b2db3c… and 5916defd…, are unrelated. A comparison on the prefix of the name would not
        /// match them up in any way.
        /// </summary>
        public const string HoaDonBanHangCamUng = "84b2db3c-0a30-4332-b64e-4ec11e20c4af";
    }
}
