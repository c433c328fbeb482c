/*
 * Holds collection items in FItems in insertion order and drives their lifecycle: items join
 * through InsertItem from their constructors and leave through RemoveItem when destroyed or moved
 * to another collection. Each insert, removal and item change ends in Update, but only while
 * FUpdateCount is zero, so a BeginUpdate/EndUpdate pair folds a batch into one Update(null). IDs
 * come from FNextID and are not reused within one collection. Assign and Clear both use that
 * batching.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>A list of items of one item class (Classes.TCollection); Add creates them through that class reference.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TCollection : MarshalByRefObject, IPersistent, IEnumerable, IDisposable {
        /// <summary>
        /// Class reference whose instance type is TCollection itself; its static field holds one
        /// shared instance.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class __n9b6f30f05d18bef4c68d63d9 : b {
            public static __n9b6f30f05d18bef4c68d63d9 __nb235c1e93c71e7796b98d39c = new __n9b6f30f05d18bef4c68d63d9();
            public __n9b6f30f05d18bef4c68d63d9() { FInstanceTypeHandle = typeof(TCollection).TypeHandle; }
        }

        /// <summary>
        /// Items in index order; TCollectionItem reads and reorders this list directly for its
        /// Index.
        /// </summary>
        internal TList FItems = new TList();
        readonly __na21253d601aa31a4612b438b FItemClass;
        /// <summary>
        /// Nesting depth of BeginUpdate; Update is called only when it is zero.
        /// </summary>
        int FUpdateCount;
        /// <summary>
        /// Next ID to hand out; it only grows, so an ID is not reused after its item leaves.
        /// </summary>
        int FNextID;

        public TCollection(__na21253d601aa31a4612b438b ItemClass) {
            FItemClass = ItemClass;
        }

        /// <summary>
        /// Looks up the metatype for the given .NET type and casts it to the class-reference type.
        /// </summary>
        public TCollection(Type ItemClass) : this((__na21253d601aa31a4612b438b)Elrevia.Delphi.Units.System.GetMetaType(ItemClass.TypeHandle)) {
        }

        /// <summary>
        /// FUpdateCount is forced to 1 first, so Clear's own BeginUpdate/EndUpdate takes it 1, 2, 1
        /// and never to 0, and no Update runs while disposing.
        /// </summary>
        public virtual void Dispose() {
            FUpdateCount = 1;
            Clear();
        }

        public void Free() { TObjectHelper.Free(this); }

        public __na21253d601aa31a4612b438b ItemClass { get { return FItemClass; } }
        public int Count { get { return FItems.Count; } }
        protected internal int UpdateCount { get { return FUpdateCount; } }

        /// <summary>Creates a new item of the item class at the end.</summary>
        public TCollectionItem Add() {
            // An item class of the CollectionItemClass kind creates the item itself; otherwise the
            // instance type's constructor taking the collection is invoked. Either way the item's
            // constructor has already inserted it, so Added only follows up.
            TCollectionItem.CollectionItemClass c = FItemClass as TCollectionItem.CollectionItemClass;
            object item;
            if (c != null) item = c.CreateInstance(this);
            else item = Activator.CreateInstance(FItemClass.InstanceType, new object[] { this });
            Added((TCollectionItem)item);
            return (TCollectionItem)item;
        }

        /// <summary>
        /// The new item is appended and then moved to Index; the move reports Changed(true) unless
        /// Index already equals the last position.
        /// </summary>
        public TCollectionItem Insert(int Index) {
            TCollectionItem item = Add();
            item.Index = Index;
            return item;
        }

        /// <summary>
        /// Reports cnDeleting first; Destroy then goes through RemoveItem, which adds cnExtracting
        /// and Deleting.
        /// </summary>
        public void Delete(int Index) {
            Notify(GetItem(Index), TCollectionNotification.cnDeleting);
            GetItem(Index).Destroy();
        }

        public virtual void Clear() {
            // An empty collection returns before BeginUpdate, so clearing it calls no Update.
            if (FItems.Count == 0) return;
            BeginUpdate();
            // Destroys from the end; the loop relies on each item's Destroy removing it from
            // FItems through RemoveItem.
            try { while (FItems.Count > 0) ((TCollectionItem)FItems.Last()).Destroy(); }
            finally { EndUpdate(); }
        }

        public virtual void BeginUpdate() { FUpdateCount++; }

        /// <summary>
        /// Example: Begin, Begin, End, End takes the count 1, 2, 1, 0, and only the last End calls
        /// Changed, giving one Update(null).
        /// </summary>
        public virtual void EndUpdate() {
            FUpdateCount--;
            if (FUpdateCount == 0) Changed();
        }

        protected internal void Changed() {
            if (FUpdateCount == 0) Update(null);
        }

        /// <summary>Called after an item (or every item, when Item is null) changed.</summary>
        protected internal virtual void Update(TCollectionItem Item) {
        }

        protected internal virtual void Added(TCollectionItem Item) { }
        protected internal virtual void Deleting(TCollectionItem Item) { }
        protected internal virtual void Notify(TCollectionItem Item, TCollectionNotification Action) { }

        protected internal TCollectionItem GetItem(int Index) { return (TCollectionItem)FItems.get_Items(Index); }
        protected internal void SetItem(int Index, TCollectionItem Value) { GetItem(Index).Assign(Value); }
        public TCollectionItem get_Items(int Index) { return GetItem(Index); }
        public void set_Items(int Index, TCollectionItem Value) { SetItem(Index, Value); }

        public TCollectionItem FindItemID(int ID) {
            for (int i = 0; i < FItems.Count; i++) if (GetItem(i).ID == ID) return GetItem(i);
            return null;
        }

        /// <summary>
        /// Called from the item's constructor and Collection setter: appends, links the item back,
        /// gives it the next ID, then notifies cnAdded and reports a change.
        /// </summary>
        internal void InsertItem(TCollectionItem Item) {
            FItems.Add(Item);
            Item.FCollection = this;
            Item.FID = FNextID++;
            Notify(Item, TCollectionNotification.cnAdded);
            Changed();
        }

        /// <summary>
        /// Order is cnExtracting, Deleting, removal from FItems, unlinking, then Changed; the item
        /// is still in the list while the first two run.
        /// </summary>
        internal void RemoveItem(TCollectionItem Item) {
            Notify(Item, TCollectionNotification.cnExtracting);
            Deleting(Item);
            FItems.Remove(Item);
            Item.FCollection = null;
            Changed();
        }

        /// <summary>
        /// Uses the owner's name: a component's Name, an owning item's path, or the owner's type
        /// name; with no owner or an empty name, the collection's own type name. Example: a
        /// collection owned by a component named Grid1 gives Grid1.
        /// </summary>
        public virtual string GetNamePath() {
            MarshalByRefObject owner = TPersistentHelper.CallGetOwner(this);
            if (owner == null) return GetType().Name;
            string s = owner is Component ? TComponentHelper.get_Name((Component)owner) : owner is TCollectionItem ? ((TCollectionItem)owner).GetNamePath() : owner.GetType().Name;
            return s.Length == 0 ? GetType().Name : s;
        }

        [Browsable(false)]
        public MarshalByRefObject Owner { get { return GetOwner(); } }

        /// <summary>
        /// A non-collection source goes to TPersistentHelper. Otherwise the collection is cleared
        /// and each source item is copied into a newly added item inside one update, so
        /// Update(null) runs once at the end.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source) {
            TCollection src = Source as TCollection;
            if (src == null) { TPersistentHelper.Assign(this, Source); return; }
            BeginUpdate();
            try {
                Clear();
                for (int i = 0; i < src.Count; i++) Add().Assign(src.GetItem(i));
            } finally { EndUpdate(); }
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        protected internal virtual MarshalByRefObject GetOwner() { return null; }
        MarshalByRefObject IPersistent.GetOwner() { return GetOwner(); }

        /// <summary>
        /// Enumerates FItems itself, not a copy.
        /// </summary>
        public IEnumerator GetEnumerator() { return FItems.GetEnumerator(); }
    }
}
