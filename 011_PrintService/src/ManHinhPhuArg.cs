/*
 * Carries values between callers as settable properties, with no logic of its own: fifteen decimal
 * amounts and rates, a DataTable in ChiTiet, two free text lines, and customer fields TenKhach,
 * DienThoai, Diem and Hang. Every property starts at its type default, so ChiTiet and the strings
 * stay null until set.
 */
using System.Data;

namespace PrintService
{
    public class ManHinhPhuArg
    {
        public decimal TIENHANG { get; set; }
        public decimal DOITRA { get; set; }
        public decimal TIENGIO { get; set; }
        public decimal TILEGIAMGIA { get; set; }
        public decimal TIENGIAMGIA { get; set; }
        public decimal TILEGIAMGIAGIO { get; set; }
        public decimal TIENGIAMGIAGIO { get; set; }
        public decimal TILEGIAMGIATONG { get; set; }
        public decimal TIENGIAMGIATONG { get; set; }
        public decimal TILETHUE { get; set; }
        public decimal TIENTHUE { get; set; }
        public decimal TILEPHIDICHVU { get; set; }
        public decimal PHIDICHVU { get; set; }
        public decimal PHIVANCHUYEN { get; set; }
        public decimal TONGCONG { get; set; }
        public DataTable ChiTiet { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string TenKhach { get; set; }
        public string DienThoai { get; set; }
        public decimal Diem { get; set; }
        public string Hang { get; set; }
    }
}
