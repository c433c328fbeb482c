using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>The TStrings that holds its strings (Classes.TStringList): sorting, duplicates, change events.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TStringList : TStrings {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class __nc06299aa81f37dc9f40982cd : b {
            public static __nc06299aa81f37dc9f40982cd __nb235c1e93c71e7796b98d39c = new __nc06299aa81f37dc9f40982cd();
            public __nc06299aa81f37dc9f40982cd() { FInstanceTypeHandle = typeof(TStringList).TypeHandle; }
        }

        struct Item { public string S; public object O; }
        readonly List<Item> FList = new List<Item>();
        bool FSorted;
        bool FCaseSensitive;
        public TDuplicates Duplicates = TDuplicates.dupIgnore;
        public bool OwnsObjects;
        [System.ComponentModel.Browsable(false)]
        public TNotifyEvent OnChange { get; set; }
        [System.ComponentModel.Browsable(false)]
        public TNotifyEvent OnChanging { get; set; }

        public TStringList() {
        }

        public TStringList(bool OwnsObjects) {
            this.OwnsObjects = OwnsObjects;
        }

        public override void Dispose() {
            OnChange = null; OnChanging = null;
            Clear();
        }

        protected internal virtual void Changed() {
            if (UpdateCount == 0 && OnChange != null) OnChange(this);
        }

        protected internal virtual void Changing() {
            if (UpdateCount == 0 && OnChanging != null) OnChanging(this);
        }

        protected internal override void SetUpdateState(bool Updating) {
            if (Updating) { if (OnChanging != null) OnChanging(this); }
            else if (OnChange != null) OnChange(this);
        }

        void Check(int Index) { if (Index < 0 || Index >= FList.Count) Error(Consts.SListIndexError, Index); }

        protected internal override string Get(int Index) { Check(Index); return FList[Index].S; }
        protected internal override int GetCount() { return FList.Count; }
        protected internal override object GetObject(int Index) { Check(Index); return FList[Index].O; }

        protected internal override void Put(int Index, string S) {
            if (Sorted) Error(Consts.SSortedListError, 0);
            Check(Index);
            Changing();
            Item it = FList[Index]; it.S = S; FList[Index] = it;
            Changed();
        }

        protected internal override void PutObject(int Index, object AObject) {
            Check(Index);
            Changing();
            Item it = FList[Index]; it.O = AObject; FList[Index] = it;
            Changed();
        }

        public override int Add(string S) { return AddObject(S, null); }

        public override int AddObject(string S, object AObject) {
            int i;
            if (!Sorted) i = FList.Count;
            else if (Find(S, out i)) {
                switch (Duplicates) {
                    case TDuplicates.dupIgnore: return i;
                    case TDuplicates.dupError: Error(Consts.SDuplicateString, 0); break;
                }
            }
            InsertItem(i, S, AObject);
            return i;
        }

        public override void Insert(int Index, string S) { InsertObject(Index, S, null); }

        public override void InsertObject(int Index, string S, object AObject) {
            if (Sorted) Error(Consts.SSortedListError, 0);
            if (Index < 0 || Index > FList.Count) Error(Consts.SListIndexError, Index);
            InsertItem(Index, S, AObject);
        }

        protected internal virtual void InsertItem(int Index, string S, object AObject) {
            Changing();
            FList.Insert(Index, new Item { S = S, O = AObject });
            Changed();
        }

        public override void Delete(int Index) {
            Check(Index);
            Changing();
            object o = FList[Index].O;
            FList.RemoveAt(Index);
            if (OwnsObjects) TObjectHelper.Free(o);
            Changed();
        }

        public override void Clear() {
            if (FList.Count == 0) return;
            Changing();
            if (OwnsObjects) foreach (Item it in FList) TObjectHelper.Free(it.O);
            FList.Clear();
            Changed();
        }

        public override void Exchange(int Index1, int Index2) {
            Check(Index1); Check(Index2);
            Changing();
            Item t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t;
            Changed();
        }

        [System.ComponentModel.Browsable(false)]
        public bool CaseSensitive {
            get { return FCaseSensitive; }
            set { if (FCaseSensitive != value) { FCaseSensitive = value; if (Sorted) Sort(); } }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Sorted {
            get { return FSorted; }
            set { if (FSorted != value) { if (value) Sort(); FSorted = value; } }
        }

        protected internal override int CompareStrings(string S1, string S2) {
            return CaseSensitive ? SysUtils.AnsiCompareStr(S1, S2) : SysUtils.AnsiCompareText(S1, S2);
        }

        /// <summary>Binary search of a sorted list: true when S is there; Index is where it is or would go.</summary>
        public virtual bool Find(string S, out int Index) {
            int l = 0, h = FList.Count - 1;
            bool found = false;
            while (l <= h) {
                int i = (l + h) >> 1;
                int c = CompareStrings(FList[i].S, S);
                if (c < 0) l = i + 1;
                else {
                    h = i - 1;
                    if (c == 0) { found = true; if (Duplicates != TDuplicates.dupAccept) l = i; }
                }
            }
            Index = l;
            return found;
        }

        public override int IndexOf(string S) {
            if (!Sorted) return base.IndexOf(S);
            int i;
            return Find(S, out i) ? i : -1;
        }

        public virtual void Sort() { CustomSort((List, a, b) => List.CompareStrings(List.FList[a].S, List.FList[b].S)); }

        public virtual void CustomSort(TStringListSortCompare Compare) {
            if (Sorted || FList.Count < 2) return;
            Changing();
            int[] idx = new int[FList.Count];
            for (int i = 0; i < idx.Length; i++) idx[i] = i;
            List<int> order = new List<int>(idx);
            MergeSort(order, Compare);
            Item[] copy = FList.ToArray();
            for (int i = 0; i < order.Count; i++) FList[i] = copy[order[i]];
            Changed();
        }

        void MergeSort(List<int> a, TStringListSortCompare c) {
            if (a.Count < 2) return;
            List<int> l = a.GetRange(0, a.Count / 2), r = a.GetRange(a.Count / 2, a.Count - a.Count / 2);
            MergeSort(l, c); MergeSort(r, c);
            int i = 0, j = 0, k = 0;
            while (i < l.Count && j < r.Count) a[k++] = c(this, l[i], r[j]) <= 0 ? l[i++] : r[j++];
            while (i < l.Count) a[k++] = l[i++];
            while (j < r.Count) a[k++] = r[j++];
        }
    }
}
