/*
 * Declares two void delegate signatures nested in the partial class MiraRix.
 */
using System;

namespace ElleTix.Sys
{
    public partial class MiraRix
    {
        #region Events
        /// <summary>
        /// Being private, only code inside MiraRix's partial parts can use this type.
        /// </summary>
        private delegate void ProcessExitDelegate();

        internal delegate void TwoIntHandler(int p1, int p2);
        #endregion
    }
}
