/*
 * Each item belongs to at most one TCollection: the constructor and the Collection setter call the
 * collection's InsertItem, and Destroy or a change of collection calls RemoveItem. Index is the
 * item's position in the collection's FItems, and reordering or renaming reports back through
 * Changed, which respects the collection's update count. CollectionItemClass builds items by
 * reflection through their constructor that takes a TCollection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>One item of a TCollection (Classes.TCollectionItem); it joins its collection when created.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TCollectionItem : MarshalByRefObject, IPersistent, IDisposable {
        /// <summary>The class reference of collection items: it creates an item inside a collection.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class CollectionItemClass : b {
            /// <summary>
            /// The one shared instance of the class reference for TCollectionItem.
            /// </summary>
            public static CollectionItemClass __nb235c1e93c71e7796b98d39c = new CollectionItemClass();
            public CollectionItemClass() { FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle; }

            /// <summary>
            /// Finds a public or non-public instance constructor with a single TCollection
            /// parameter on InstanceType and invokes it, so the new item joins the collection
            /// inside that constructor.
            /// </summary>
            public virtual object CreateInstance(TCollection Collection) {
                ConstructorInfo c = InstanceType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(TCollection) }, null);
                return c.Invoke(new object[] { Collection });
            }
        }

        /// <summary>
        /// Owning collection or null; set and cleared by the collection's InsertItem and
        /// RemoveItem.
        /// </summary>
        internal TCollection FCollection;
        /// <summary>
        /// ID assigned by InsertItem from the collection's counter.
        /// </summary>
        internal int FID;

        /// <summary>
        /// A null collection leaves the item unattached, with ID 0 and Index -1.
        /// </summary>
        public TCollectionItem(TCollection Collection) {
            if (Collection != null) Collection.InsertItem(this);
        }

        /// <summary>Leaves the collection; descendants free what they hold and call this as inherited.</summary>
        public virtual void Destroy() {
            if (FCollection != null) FCollection.RemoveItem(this);
        }

        public void Dispose() { Destroy(); }
        public void Free() { TObjectHelper.Free(this); }

        [Browsable(false)]
        public TCollection Collection {
            get { return FCollection; }
            // The same collection is a no-op; otherwise the item leaves the old one and joins the
            // new one, taking a fresh ID from it. Null only detaches.
            set {
                if (FCollection == value) return;
                if (FCollection != null) FCollection.RemoveItem(this);
                if (value != null) value.InsertItem(this);
            }
        }

        [Browsable(false)]
        public int ID { get { return FID; } }

        protected internal virtual int GetIndex() { return FCollection == null ? -1 : FCollection.FItems.IndexOf(this); }

        /// <summary>
        /// Moves the item within FItems and reports a change to all items; nothing happens for an
        /// unattached item or when Value equals the current index.
        /// </summary>
        protected internal virtual void SetIndex(int Value) {
            int cur = GetIndex();
            if (cur >= 0 && cur != Value) {
                FCollection.FItems.Move(cur, Value);
                Changed(true);
            }
        }

        [Browsable(false)]
        public int Index { get { return GetIndex(); } set { SetIndex(value); } }

        /// <summary>Tells the collection this item (or, with AllItems, every item) changed.</summary>
        protected internal virtual void Changed(bool AllItems) {
            if (FCollection != null && FCollection.UpdateCount == 0)
                FCollection.Update(AllItems ? null : this);
        }

        protected internal virtual string GetDisplayName() { return GetType().Name; }
        /// <summary>
        /// Stores nothing; it only reports a change of this item.
        /// </summary>
        protected internal virtual void SetDisplayName(string Value) { Changed(false); }

        [Browsable(false)]
        public string DisplayName { get { return GetDisplayName(); } set { SetDisplayName(value); } }

        public virtual string GetNamePath() {
            // Example: item 2 of a collection whose path is Grid1 gives Grid1[2].
            return FCollection != null ? FCollection.GetNamePath() + "[" + Index + "]" : GetType().Name;
        }

        public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        /// <summary>
        /// Reports the collection as owner, so an item's owner chain leads to its collection.
        /// </summary>
        protected internal virtual MarshalByRefObject GetOwner() { return FCollection; }
        MarshalByRefObject IPersistent.GetOwner() { return GetOwner(); }
    }
}
