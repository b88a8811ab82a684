// Stand-in for the hotel-lock card encoders (Hune, ProUSB, KOK, PHG), written from the project's callers in
// PrintService (Main.Devices.cs GhiLaiThongTinThe, Main.EventHandlers.cs CheckInCard / CheckOutCard). The encoders are devices and
// are not rebuilt: every call answers that no encoder is connected. The classes return PrintService's own
// BaseResult, so this file is compiled into PrintService.exe (see 011_PrintService/PrintService.csproj).
using System;

namespace PrintService
{
    internal static class NoLockDevice
    {
        public static BaseResult Result()
        {
            return new ErrorResult("KHÔNG KẾT NỐI ĐƯỢC THIẾT BỊ GHI THẺ");
        }
    }

    public static class HuneLock
    {
        public static BaseResult __GhiThe(string hotelCode, string systemCode, string roomAddress, DateTime timeIn, DateTime timeOut) { return NoLockDevice.Result(); }
        public static BaseResult __XoaThe(string hotelCode, string systemCode, string roomAddress) { return NoLockDevice.Result(); }
    }

    public static class ProUsbLock
    {
        public static BaseResult __GhiThe(string roomAddress, DateTime timeIn, DateTime timeOut, string startWith) { return NoLockDevice.Result(); }
        public static BaseResult __GhiLaiThongTinThe(string roomAddress, string lockNoOld, DateTime timeIn, DateTime timeOut, string startWith) { return NoLockDevice.Result(); }
        public static BaseResult __XoaThe(string roomAddress, string startWith) { return NoLockDevice.Result(); }
    }

    public static class KOKLock
    {
        public static BaseResult __GhiThe(string roomAddress, DateTime timeIn, DateTime timeOut) { return NoLockDevice.Result(); }
        public static BaseResult __GhiLaiThongTinThe(string roomAddress, string lockNoOld, DateTime timeIn, DateTime timeOut) { return NoLockDevice.Result(); }
        public static BaseResult __XoaThe(string roomAddress) { return NoLockDevice.Result(); }
    }

    public static class PHGLock
    {
        public static BaseResult __GhiThe(int comPort, string roomAddress, DateTime timeIn, DateTime timeOut, bool xoaThe) { return NoLockDevice.Result(); }
        public static BaseResult __GhiLaiThongTinThe(int comPort, string roomAddress, string lockNoOld, DateTime timeIn, DateTime timeOut) { return NoLockDevice.Result(); }
    }
}
