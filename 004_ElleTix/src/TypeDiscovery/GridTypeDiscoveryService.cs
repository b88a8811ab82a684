using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TypeDiscovery
{
    /// <summary>
    /// Limits the grid column types a form designer may offer to this fixed list.
    /// </summary>
    internal class GridTypeDiscoveryService : ITypeDiscoveryService
    {
        #region getTypes

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection GetTypes(Type baseType, bool excludeGlobalTypes)
        {
            // Eleven types, in the order the designer lists them; the array size must match the
            // count of assignments.
            // TreeGridColumn (a column type listed only here) is not in the sources and is left out.
            Type[] types = new Type[10];
            types[0] = typeof(DataGridViewTextBoxColumn);
            types[1] = typeof(DataGridViewButtonColumn);
            types[2] = typeof(DataGridViewComboBoxColumn);
            types[3] = typeof(ElleTix.Sys.DataGridViewGridLookupColumn);
            types[4] = typeof(ElleTix.Sys.CalendarColumn);
            types[5] = typeof(DataGridViewCheckBoxColumn);
            types[6] = typeof(ElleTix.Sys.DataGridViewComboMenuColumn);
            types[7] = typeof(DataGridViewImageColumn);
            types[8] = typeof(DataGridViewLinkColumn);
            types[9] = typeof(ElleTix.Sys.NumericDataGridViewColumn);
            // Both parameters are ignored, so the same list returns for any base type.
            ICollection result = types;
            return result;
        }

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridTypeDiscoveryService()
        {
        }
        #endregion
    }
}
