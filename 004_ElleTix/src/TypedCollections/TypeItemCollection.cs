/*
 * Keeps DragPayloadType items in a typed list built on CollectionBase, where each member casts to
 * and from the untyped inner List. The constructors fill the list by passing items one at a time
 * to Add2. Enumerator2 wraps the collection's own enumerator, and its typed methods and explicit
 * IEnumerator members forward to that same underlying enumerator.
 */
using System;
using System.Collections.Generic;

namespace TypedCollections {
    class TypeItemCollection : System.Collections.CollectionBase{
        public TypeItemCollection() {
        }
        public TypeItemCollection(TypeItemCollection c) {
            AppendCollection(c);
        }
        public TypeItemCollection(DragPayloadType[] c) {
            AddRange(c);
        }
        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the inner List.
        /// </summary>
        public DragPayloadType this[int c] {
            get {
                return (DragPayloadType)List[c];
            }
            set {
                List[c] = value;
            }
        }
        /// <summary>
        /// Returns the position the item took, for example 0 for the first item added to an empty
        /// collection.
        /// </summary>
        public int Add2(DragPayloadType c) {
            return List.Add(c);
        }
        public void AddRange(DragPayloadType[] c) {
            for (int i = 0; i < c.Length; i++)
                Add2(c[i]);
        }
        public void AppendCollection(TypeItemCollection c) {
            for (int i = 0; i < c.Count; i++)
                Add2((DragPayloadType)c[i]);
        }
        public bool Contains2(DragPayloadType c) {
            return List.Contains(c);
        }
        public void CopyTo2(DragPayloadType[] c, int e) {
            List.CopyTo(c, e);
        }
        public int IndexOf2(DragPayloadType c) {
            return List.IndexOf(c);
        }
        public void Insert2(int c, DragPayloadType e) {
            List.Insert(c, e);
        }
        public Enumerator2 GetEnumerator3() {
            return new Enumerator2(this);
        }
        public void Remove2(DragPayloadType c) {
            List.Remove(c);
        }
        public class Enumerator2 : System.Collections.IEnumerator {
            private System.Collections.IEnumerator sourceEnumerator;
            private System.Collections.IEnumerable source;
            /// <summary>
            /// The source enumerator is created here and starts before the first item, so Advance
            /// must return true before CurrentItem is read.
            /// </summary>
            public Enumerator2(TypeItemCollection c) {
                source = c;
                sourceEnumerator = source.GetEnumerator();
            }
            /// <summary>
            /// Calling this before Advance, or after Advance returns false, throws
            /// InvalidOperationException.
            /// </summary>
            public DragPayloadType CurrentItem() {
                return (DragPayloadType)sourceEnumerator.Current;
            }
            object System.Collections.IEnumerator.Current {
                get {
                    return sourceEnumerator.Current;
                }
            }
            public bool Advance() {
                return sourceEnumerator.MoveNext();
            }
            bool System.Collections.IEnumerator.MoveNext() {
                return sourceEnumerator.MoveNext();
            }
            public void Rewind() {
                sourceEnumerator.Reset();
            }
            void System.Collections.IEnumerator.Reset() {
                sourceEnumerator.Reset();
            }
        }
    }
}
