/*
 * Prices a stay by walking hour bands. TinhGio finds the first TinhGiaLine whose end hour is past
 * the start hour. It then steps through the bands in list order, wrapping back to the first, and
 * charges each segment's hours at that band's SoTien until the end time. When lst is given, each
 * segment is also recorded through Shared.AddCachTinhGiaChiTiet. An empty list, or no band ending
 * after the start hour, gives 0.
 */
using System;
using System.Collections.Generic;

namespace PrintService
{
    public class TinhGiaClass
    {
        public List<TinhGiaLine> lines = new List<TinhGiaLine>();

        public decimal TinhGio(DateTime tuGio, DateTime denGio, List<ChiTietTinhGiaGio> lst)
        {
            decimal tongtien = 0;
            // Tìm vị trí từ giờ
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].DenGio > tuGio.Hour)
                {
                    DateTime tungay = tuGio;
                    int count = 0;
                    int j = i;
                    // At most 365 segments are charged, however long the stay.
                    while (tungay < denGio && count < 365)
                    {
                        TinhGiaLine it = lines[j % lines.Count];
                        DateTime denngay = tungay;

                        // 20/9 10h ==> 21/9 8h === 20/9 22h  22 - 10 = 12, 21 - 12h = 20/9 10h ==> 20/9 22h
                        if (it.DenGio == 24)
                        {
                            // A band ending at 24 closes at the next midnight, e.g. 20/9 10:30
                            // runs to 21/9 00:00.
                            denngay = denngay.AddDays(1).AddHours(-denngay.Hour).AddMinutes(-denngay.Minute);
                        }
                        else
                        {
                            denngay = denngay.AddHours(it.DenGio - denngay.Hour).AddMinutes(-denngay.Minute);
                        }

                        if (denngay > denGio) denngay = denGio;
                        TimeSpan tungaydenngay = denngay - tungay;
                        decimal soGio = (decimal)tungaydenngay.TotalHours;
                        decimal tien = soGio * it.SoTien;
                        tongtien += tien;

                        if (lst != null)
                        {
                            Shared.AddCachTinhGiaChiTiet(tungay, denngay, it.SoTien, tien, lst);
                        }

                        tungay = denngay;
                        j++;
                        count++;
                    }
                    break;
                }
            }
            // Rounded to the nearest 1000 with Math.Round's default to-even rule, so 2500 gives
            // 2000.
            return Math.Round(tongtien / 1000) * 1000;
        }
    }

    public class TinhGiaLine
    {
        public int TuGio;
        public int DenGio;
        public decimal SoTien;
        public TinhGiaLine(int tuGio, int denGio, decimal soTien)
        {
            TuGio = tuGio;
            DenGio = denGio;
            SoTien = soTien;
        }
    }
}
