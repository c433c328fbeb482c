/*
 * Keeps an ordered list of object references in a List<object> and reports each insertion,
 * replacement and removal to the virtual Notify. Index errors go through Error, which raises
 * EListError with a formatted message. Delete, a shrinking Count, Clear and Assign all remove
 * through Delete and report lnDeleted. Extract also removes an entry but reports lnExtracted
 * instead. Exchange, Move, Sort and Pack rearrange or drop entries without notifying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>An ordered list of object references (Classes.TList); Notify tells descendants of each change.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TList : IEnumerable, IDisposable {
        internal List<object> FList = new List<object>();

        public TList() {
        }

        public virtual void Dispose() {
            Clear();
        }

        public void Free() { TObjectHelper.Free(this); }

        /// <summary>
        /// Called after the list has changed. Add, Insert, Put and Delete skip null references, but
        /// Extract reports whatever it removed, which may be null.
        /// </summary>
        protected internal virtual void Notify(object Ptr, TListNotification Action) {
        }

        protected internal object Get(int Index) {
            if (Index < 0 || Index >= FList.Count) Error(Consts.SListIndexError, Index);
            return FList[Index];
        }

        protected internal void Put(int Index, object Item) {
            if (Index < 0 || Index >= FList.Count) Error(Consts.SListIndexError, Index);
            object old = FList[Index];
            // Storing the same reference again does nothing, so no deleted/added pair is raised.
            if (old == Item) return;
            FList[Index] = Item;
            // The old reference is reported as deleted before the new one is reported as added.
            if (old != null) Notify(old, TListNotification.lnDeleted);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }

        /// <summary>
        /// Formats Msg with Data as its only argument and always throws, so every call ends the
        /// caller.
        /// </summary>
        public static void Error(string Msg, int Data) {
            throw new EListError(SysUtils.Format(Msg, new object[] { Data }));
        }

        public object get_Items(int Index) { return Get(Index); }
        public void set_Items(int Index, object Item) { Put(Index, Item); }

        public object this[int Index] {
            get { return Get(Index); }
            set { Put(Index, value); }
        }

        public int Count {
            get { return FList.Count; }
            set {
                // A smaller Count deletes from the end and reports each removal. A larger one
                // appends nulls without notifying: for example, going from 2 to 4 adds two null
                // slots.
                if (value < 0) Error(Consts.SListCountError, value);
                while (FList.Count > value) Delete(FList.Count - 1);
                while (FList.Count < value) FList.Add(null);
            }
        }

        public int Capacity {
            get { return FList.Capacity; }
            // Capacity may not drop below Count; the check raises EListError before List<T> would.
            set { if (value < FList.Count) Error(Consts.SListCapacityError, value); FList.Capacity = value; }
        }

        public int Add(object Item) {
            FList.Add(Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
            return FList.Count - 1;
        }

        public void Insert(int Index, object Item) {
            // Index may equal Count here, which appends.
            if (Index < 0 || Index > FList.Count) Error(Consts.SListIndexError, Index);
            FList.Insert(Index, Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }

        public void Delete(int Index) {
            object item = Get(Index);
            FList.RemoveAt(Index);
            if (item != null) Notify(item, TListNotification.lnDeleted);
        }

        public int Remove(object Item) {
            int i = IndexOf(Item);
            if (i >= 0) Delete(i);
            return i;
        }

        public object Extract(object Item) {
            int i = IndexOf(Item);
            if (i < 0) return null;
            FList.RemoveAt(i);
            Notify(Item, TListNotification.lnExtracted);
            return Item;
        }

        public virtual void Clear() {
            while (FList.Count > 0) Delete(FList.Count - 1);
            // Clear also releases the backing array by setting Capacity to zero.
            FList.Capacity = 0;
        }

        public int IndexOf(object Item) {
            // Matches by reference, or by Equals only when the stored item is a value type. A
            // boxed 5 is found by a new boxed 5, but two distinct, equal reference objects never
            // match.
            for (int i = 0; i < FList.Count; i++) if (FList[i] == Item || (FList[i] != null && FList[i].Equals(Item) && FList[i].GetType().IsValueType)) return i;
            return -1;
        }

        public void Exchange(int Index1, int Index2) {
            object t = Get(Index1);
            // Get(Index2) runs before the slot is written, so either bad index throws while the
            // list is still unchanged.
            FList[Index1] = Get(Index2);
            FList[Index2] = t;
        }

        public void Move(int CurIndex, int NewIndex) {
            if (CurIndex == NewIndex) return;
            object item = Get(CurIndex);
            // NewIndex must be an existing position. For example, in [a, b, c], Move(0, 2) removes
            // a and inserts it at 2, giving [b, c, a].
            if (NewIndex < 0 || NewIndex >= FList.Count) Error(Consts.SListIndexError, NewIndex);
            FList.RemoveAt(CurIndex);
            FList.Insert(NewIndex, item);
        }

        public object First() { return Get(0); }
        public object Last() { return Get(FList.Count - 1); }
        public TList Expand() { return this; }

        /// <summary>
        /// Nulls were never reported as added, so dropping them raises no notification.
        /// </summary>
        public void Pack() { FList.RemoveAll(x => x == null); }

        public void Sort(TListSortCompare Compare) {
            // Sorts a copy of the entries and then refills FList, without notifying.
            object[] a = FList.ToArray();
            MergeSort(a, Compare);
            FList.Clear();
            FList.AddRange(a);
        }

        /// <summary>
        /// Splits into halves of n/2 and n-n/2 items (5 items give 2 and 3), sorts each recursively
        /// and merges them back into a. A compare result &lt;= 0 takes the left item, so equal
        /// items keep their order.
        /// </summary>
        static void MergeSort(object[] a, TListSortCompare c) {
            if (a.Length < 2) return;
            object[] l = new object[a.Length / 2], r = new object[a.Length - a.Length / 2];
            Array.Copy(a, l, l.Length); Array.Copy(a, l.Length, r, 0, r.Length);
            MergeSort(l, c); MergeSort(r, c);
            int i = 0, j = 0, k = 0;
            while (i < l.Length && j < r.Length) a[k++] = c(l[i], r[j]) <= 0 ? l[i++] : r[j++];
            while (i < l.Length) a[k++] = l[i++];
            while (j < r.Length) a[k++] = r[j++];
        }

        public void Assign(TList ListA) {
            Clear();
            // Clears this list, reporting the deletions, then adds each of ListA's entries and
            // reports the non-null ones.
            foreach (object o in ListA.FList) Add(o);
        }

        /// <summary>
        /// Enumerates a snapshot copy, so the list can change during a foreach over it.
        /// </summary>
        public IEnumerator GetEnumerator() { return new List<object>(FList).GetEnumerator(); }
    }
}
