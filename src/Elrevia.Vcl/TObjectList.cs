/*
 * A list that, while OwnsObjects is set, frees each object the list reports as deleted, and that
 * can find the first object of a given type.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A TList that frees the objects it deletes while OwnsObjects is set (Contnrs.TObjectList).</summary>
    [TUnitName("Elrevia.Vcl.Contnrs")]
    public class TObjectList : TList {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class __nbc038c68219c841419d8eb42 : b {
            public static __nbc038c68219c841419d8eb42 __nb235c1e93c71e7796b98d39c = new __nbc038c68219c841419d8eb42();
            public __nbc038c68219c841419d8eb42() { FInstanceTypeHandle = typeof(TObjectList).TypeHandle; }
        }

        public bool OwnsObjects;

        /// <summary>
        /// The parameterless constructor owns its objects by default.
        /// </summary>
        public TObjectList() : this(true) {
        }

        public TObjectList(bool AOwnsObjects) {
            OwnsObjects = AOwnsObjects;
        }

        protected internal override void Notify(object Ptr, TListNotification Action) {
            // The object is freed before the notification is passed on to the base list.
            if (OwnsObjects && Action == TListNotification.lnDeleted) TObjectHelper.Free(Ptr);
            base.Notify(Ptr, Action);
        }

        public new object get_Items(int Index) { return Get(Index); }
        public new void set_Items(int Index, object Item) { Put(Index, Item); }

        /// <summary>
        /// Searches from AStartAt to the end and skips nulls; AExact requires the exact type,
        /// otherwise subclasses match too. If AStartAt is at or past Count, the loop doesn't run
        /// and the result is -1.
        /// </summary>
        public int FindInstanceOf(Type AClass, bool AExact, int AStartAt) {
            for (int i = AStartAt; i < Count; i++) {
                object o = Get(i);
                if (o != null && (AExact ? o.GetType() == AClass : AClass.IsInstanceOfType(o))) return i;
            }
            return -1;
        }
    }
}
