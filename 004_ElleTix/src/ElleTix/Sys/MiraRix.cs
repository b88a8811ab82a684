using System;

namespace ElleTix.Sys
{
    public partial class MiraRix
    {
        #region Events
        private delegate void ProcessExitDelegate();

        internal delegate void TwoIntHandler(int p1, int p2);

        /// <summary>
        /// The template is passed by ref, so a handler can replace it in place.
        /// </summary>
        public delegate void OnCustomGenSoHoaDonHandler(ref string template);
        /// <summary>
        /// NoiDung is passed by ref, so the caller sees any handler's change.
        /// </summary>
        public delegate void OnSmsBeforeSendHandler(string guiTu, string guiToiID, string guiToi, string subject, ref string NoiDung);
        public delegate void OnEmailSentHandler(string guiTu, string guiToiID, string guiToi, string subject, string NoiDung);
        public delegate DateTime OnGetSystemDateHandler();
        #endregion
    }
}
