/*
 * Keeps an ordered list of ColumnItem objects on top of CollectionBase, with typed methods that
 * all read and write its inner List. The constructors fill the list through AddRange or
 * AddCollection, and both of these append one item at a time through Add2. ColumnEnumerator walks
 * the items by wrapping the collection's own IEnumerator, so the items come out in list order.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace ColumnCollections
{
    internal class ColumnCollection : CollectionBase
    {
        #region methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnCollection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnCollection(ColumnCollection items)
        {
            // Copies only the references, in index order, so both collections then share the same
            // ColumnItem objects.
            AddCollection(items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnCollection(ColumnItem[] items)
        {
            AddRange(items);
        }
        #endregion

        #region publicmethods

        public ColumnItem this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast fails with InvalidCastException if anything other than a ColumnItem was
                // stored through the IList interface.
                return (ColumnItem)List[index];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                List[index] = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add2(ColumnItem item)
        {
            // Returns the position of the new item, so on an empty collection the first call
            // returns 0. CollectionBase rejects a null item with ArgumentNullException.
            return List.Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(ColumnItem[] items)
        {
            for (int index = 0; index < items.Length; index++)
            {
                Add2(items[index]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCollection(ColumnCollection items)
        {
            for (int index = 0; index < items.Count; index++)
            {
                Add2(items[index]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains2(ColumnItem item)
        {
            // Looks the item up with Equals, not by reference alone.
            return List.Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyToArray(ColumnItem[] array, int index)
        {
            List.CopyTo(array, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf2(ColumnItem item)
        {
            return List.IndexOf(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert2(int index, ColumnItem item)
        {
            // An index equal to Count appends the item, and any later items shift up by one.
            List.Insert(index, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnEnumerator GetEnumerator5()
        {
            return new ColumnEnumerator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove2(ColumnItem item)
        {
            // CollectionBase throws ArgumentException when the item is not in the list.
            List.Remove(item);
        }
        #endregion

        #region Subclasses And delegate

        public class ColumnEnumerator : IEnumerator
        {
            private IEnumerator enumerator;
            private object collection;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColumnEnumerator(ColumnCollection items)
            {
                collection = items;
                // Adding or removing items after this point makes the inner enumerator throw on
                // its next MoveNext.
                enumerator = ((IEnumerable)collection).GetEnumerator();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColumnItem CurrentColumn()
            {
                // Valid only after MoveToNext has returned true.
                return (ColumnItem)enumerator.Current;
            }

            object IEnumerator.Current
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return enumerator.Current;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool MoveToNext()
            {
                // Shares its position with IEnumerator.MoveNext, so calling both advances two
                // items.
                return enumerator.MoveNext();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            bool IEnumerator.MoveNext()
            {
                return enumerator.MoveNext();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResetPosition()
            {
                enumerator.Reset();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void IEnumerator.Reset()
            {
                enumerator.Reset();
            }
        }
        #endregion
    }
}
