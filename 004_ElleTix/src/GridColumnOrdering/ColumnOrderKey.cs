/*
 * Wraps a grid column so that sorting these keys orders columns by their current on-screen
 * DisplayIndex.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GridColumnOrdering
{
    internal class ColumnOrderKey : IComparable
    {
        public object Column;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnOrderKey(DataGridViewColumn c)
        {
            Column = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(object c)
        {
            // Display indices 2 versus 5 return a negative value, so this key sorts first; an
            // argument that is not a ColumnOrderKey makes the as-cast null and throws.
            return GetDisplayIndex(Column).CompareTo(GetDisplayIndex((c as ColumnOrderKey).Column));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayIndex(object c)
        {
            return ((DataGridViewColumn)c).DisplayIndex;
        }
    }
}
