/*
 * Supplies assignment, naming and ownership behaviour for any object through static methods that
 * take the object first. Assign hands the copy to the source's AssignTo, and the base AssignTo
 * raises EConvertError, so a copy succeeds only when some override accepts the pair. The Call*
 * methods choose the override by testing IPersistent first, then two further interface types, and
 * fall back to the base behaviour.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// The TPersistent methods over any object. A class overrides AssignTo/DefineProperties/GetOwner
    /// by implementing IPersistent (or its twins); the base versions here are what those overrides
    /// call as inherited.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public static class TPersistentHelper {
        public static void Create(object Self) {
        }

        /// <summary>Copies Source into Self by asking Source to assign itself to Self.</summary>
        public static void Assign(object Self, object Source) {
            // For example, Assign(bar, foo) with a TFoo that has no override reaches AssignTo(foo,
            // bar) and fails with "Cannot assign a TFoo to a TBar"; a null Source fails with "nil"
            // as its name.
            if (Source != null) CallAssignTo(Source, Self);
            else AssignError(Self, null);
        }

        /// <summary>The base AssignTo: nothing knows how to copy, so it is an error.</summary>
        public static void AssignTo(object Self, object Dest) {
            AssignError(Dest, Self);
        }

        static void AssignError(object Dest, object Source) {
            // Either side may be null, in which case the message names it nil.
            string from = Source == null ? "nil" : Source.GetType().Name;
            throw new EConvertError(SysUtils.Format("Cannot assign a %s to a %s", new object[] { from, Dest == null ? "nil" : Dest.GetType().Name }));
        }

        public static void DefineProperties(object Self, TFiler Filer) {
        }

        public static MarshalByRefObject GetOwner(object Self) {
            return null;
        }

        public static string GetNamePath(object Self) {
            Component c = Self as Component;
            // A component's non-empty Name wins; anything else, an unnamed component included,
            // gives its type name.
            if (c != null && TComponentHelper.get_Name(c).Length > 0) return TComponentHelper.get_Name(c);
            return Self.GetType().Name;
        }

        public static IDesignerNotify GetRootDesigner(object Self) {
            return null;
        }

        internal static void CallAssignTo(object Source, object Dest) {
            // A Dest that is not a MarshalByRefObject reaches the override as null.
            MarshalByRefObject d = Dest as MarshalByRefObject;
            if (Source is IPersistent) ((IPersistent)Source).AssignTo(d);
            else if (Source is __n55dcf512b8b3d981086a5e3e) ((__n55dcf512b8b3d981086a5e3e)Source).AssignTo(d);
            else if (Source is __n529e580687b6b2426e710764) ((__n529e580687b6b2426e710764)Source).AssignTo(d);
            else AssignTo(Source, Dest);
        }

        internal static void CallDefineProperties(object Self, TFiler Filer) {
            // With no override, defining properties does nothing.
            if (Self is IPersistent) ((IPersistent)Self).DefineProperties(Filer);
            else if (Self is __n55dcf512b8b3d981086a5e3e) ((__n55dcf512b8b3d981086a5e3e)Self).DefineProperties(Filer);
            else if (Self is __n529e580687b6b2426e710764) ((__n529e580687b6b2426e710764)Self).DefineProperties(Filer);
        }

        internal static MarshalByRefObject CallGetOwner(object Self) {
            if (Self is IPersistent) return ((IPersistent)Self).GetOwner();
            if (Self is __n55dcf512b8b3d981086a5e3e) return ((__n55dcf512b8b3d981086a5e3e)Self).GetOwner();
            if (Self is __n529e580687b6b2426e710764) return ((__n529e580687b6b2426e710764)Self).GetOwner();
            return null;
        }
    }
}
