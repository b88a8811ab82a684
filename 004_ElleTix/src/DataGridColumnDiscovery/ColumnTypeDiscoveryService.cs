/*
 * Supplies a fixed list of DataGridView column types through the design-time ITypeDiscoveryService
 * interface, so anything querying this service receives these eleven column types in this order.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Collections;
using ElleTix.Sys;

namespace DataGridColumnDiscovery
{
    class ColumnTypeDiscoveryService : ITypeDiscoveryService
    {
        /// <summary>
        /// The same eleven types come back whatever baseType or excludeGlobalTypes hold, and a new
        /// array is built on each call.
        /// </summary>
        public ICollection GetTypes(System.Type baseType, bool excludeGlobalTypes)
        {
            ICollection ret = null;
            Type[] a = new Type[11];
            a[0] = typeof(DataGridViewTextBoxColumn);
            a[1] = typeof(DataGridViewButtonColumn);
            a[2] = typeof(DataGridViewComboBoxColumn);
            a[3] = typeof(DataGridViewGridLookupColumn);
            a[4] = typeof(CalendarColumn);
            a[5] = typeof(DataGridViewCheckBoxColumn);
            a[6] = typeof(DataGridViewComboMenuColumn);
            a[7] = typeof(DataGridViewImageColumn);
            a[8] = typeof(DataGridViewLinkColumn);
            a[9] = typeof(TreeGridColumn);
            a[10] = typeof(NumericDataGridViewColumn);
            // An array implements ICollection, so it is returned directly with no copy into
            // another collection.
            ret = a;
            return ret;
        }
        public ColumnTypeDiscoveryService() { }
    }
}
