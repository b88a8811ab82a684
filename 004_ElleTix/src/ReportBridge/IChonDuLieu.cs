/*
 * Declares a dialog that loads, returns and adds ElleTix.Db.Database entries, holds a
 * KhongHienThiLanSau flag and raises events including OnChonDuLieu, which passes one Database. The
 * flag is set as bool but read back as object, so callers must cast it.
 */
using System;
using System.Collections.Generic;

namespace ElleTix.Sys
{
    public interface IChonDuLieu
    {
        void SetKhongHienThiLanSau(bool value);
        void SetPhanQuyenWin7Visible(bool p);
        object GetKhongHienThiLanSau();
        event EventHandler TaoDuLieuTrang;
        event EventHandler KhongHienThiLanSauClick;
        event OnChonDuLieuHandler OnChonDuLieu;
        event EventHandler SaveData;
        void LoadDatabases(List<ElleTix.Db.Database> lstDatabases);
        List<ElleTix.Db.Database> GetDatabases();
        void AddNewDatabase(ElleTix.Db.Database db);
    }
}
