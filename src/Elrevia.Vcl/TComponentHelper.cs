/*
 * Keeps TComponent-style state for any System.ComponentModel.Component in a weak side table keyed
 * by the component, created on first access and hooked to the component's Disposed event.
 * Ownership links, name, tag, state flags and free-notification partners all live in that Data
 * record. Insertions and removals notify the owner; disposal flags the tree as destroying, tells
 * free-notification partners, frees owned components last first, then leaves the owner. Virtual
 * steps go through the Call methods, which prefer a component's IVclComponent version, then the
 * other interface, then the defaults here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// The TComponent methods over System.ComponentModel.Component: ownership (Owner, Components),
    /// Name, Tag, state, notifications. A component overrides the virtual ones by implementing
    /// IVclComponent (or its twin); the versions here are the inherited behaviour, and the Call*
    /// methods reach a component's own version.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public static class TComponentHelper {
        /// <summary>
        /// Per-component record: owner and owned list, name, tag, state flags, free-notification
        /// partners, parent and sub-component flag. The lists stay null until first needed.
        /// </summary>
        internal sealed class Data {
            public Component Owner;
            public List<Component> Components;
            public string Name = "";
            public int Tag;
            public TComponentState State;
            public List<Component> FreeNotifies;
            public Component Parent;
            public bool SubComponent;
        }

        /// <summary>
        /// Keys are held weakly, so the table does not keep a component alive, and its Data goes
        /// away with it.
        /// </summary>
        static readonly ConditionalWeakTable<Component, Data> table = new ConditionalWeakTable<Component, Data>();

        /// <summary>
        /// Creates the record on first access and only then subscribes OnDisposed, so the handler
        /// is attached once per component.
        /// </summary>
        internal static Data Of(Component Self) {
            Data d;
            if (table.TryGetValue(Self, out d)) return d;
            d = table.GetValue(Self, k => new Data());
            Self.Disposed += OnDisposed;
            return d;
        }

        /// <summary>
        /// Runs on Dispose. A component already flagged csDestroying, for example by an owner's
        /// Destroying cascade, stops here. Otherwise it flags its tree, tells each
        /// free-notification partner opRemove after unlinking it, frees its owned components, and
        /// leaves its owner, which notifies that owner.
        /// </summary>
        static void OnDisposed(object sender, EventArgs e) {
            Component Self = (Component)sender;
            Data d = Of(Self);
            if ((d.State & TComponentState.csDestroying) != 0) return;
            Destroying(Self);
            if (d.FreeNotifies != null) {
                // ToArray because RemoveFreeNotification changes the list being walked.
                foreach (Component c in d.FreeNotifies.ToArray()) {
                    RemoveFreeNotification(Self, c);
                    CallNotification(c, Self, TOperation.opRemove);
                }
            }
            DestroyComponents(Self);
            if (d.Owner != null) RemoveComponent(d.Owner, Self);
        }

        /// <summary>
        /// Creates the record and disposal hook, then inserts into a non-null owner, which runs
        /// that owner's validation and opInsert notification.
        /// </summary>
        public static void Create(Component Self, Component AOwner) {
            Of(Self);
            if (AOwner != null) InsertComponent(AOwner, Self);
        }

        public static Component get_Owner(Component Self) { return Of(Self).Owner; }
        public static Component GetOwner(Component Self) { return Of(Self).Owner; }
        public static TComponentState get_ComponentState(Component Self) { return Of(Self).State; }
        public static int get_ComponentCount(Component Self) { List<Component> l = Of(Self).Components; return l == null ? 0 : l.Count; }

        public static Component get_Components(Component Self, int Index) {
            List<Component> l = Of(Self).Components;
            // An index outside the owned list, or any index when nothing is owned, raises
            // EListError.
            if (l == null || Index < 0 || Index >= l.Count) throw new EListError(SysUtils.Format(Consts.SListIndexError, new object[] { Index }));
            return l[Index];
        }

        public static int get_ComponentIndex(Component Self) {
            Data d = Of(Self);
            // Position in the owner's list; -1 without an owner.
            return d.Owner == null ? -1 : Of(d.Owner).Components.IndexOf(Self);
        }

        public static TComponentEnumerator GetEnumerator(Component Self) {
            List<Component> l = Of(Self).Components;
            // The enumerator walks a copy, so components added or freed during the loop do not
            // disturb it.
            return new TComponentEnumerator((l == null ? new List<Component>() : new List<Component>(l)).GetEnumerator());
        }

        public static string get_Name(Component Self) { return Of(Self).Name; }
        public static string GetName(Component Self) { return Of(Self).Name; }
        public static bool stored_Name(Component Self) { return true; }

        /// <summary>Renames the component through its own SetName (which may check and refuse).</summary>
        public static void set_Name(Component Self, string Value) {
            // Null counts as empty. The comparison is exact, so a rename that only changes letter
            // case still calls SetName.
            if (Of(Self).Name == (Value ?? "")) return;
            CallSetName(Self, Value ?? "");
        }

        /// <summary>The inherited SetName: checks the name is an identifier and unique in the owner, then renames.</summary>
        public static void SetName(Component Self, string NewName) {
            NewName = NewName ?? "";
            if (NewName.Length > 0 && !IsValidIdent(NewName))
                throw new EComponentError(SysUtils.Format(Consts.SInvalidName, new object[] { NewName }));
            Data d = Of(Self);
            if (d.Owner != null) CallValidateRename(d.Owner, Self, d.Name, NewName);
            else ValidateRename(Self, null, d.Name, NewName);
            ChangeName(Self, NewName);
        }

        public static void ChangeName(Component Self, string NewName) { Of(Self).Name = NewName ?? ""; }

        /// <summary>The inherited ValidateRename: a new name may not be held by another owned component.</summary>
        public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName) {
            if (AComponent != null && !SysUtils.SameText(CurName, NewName) && NewName.Length > 0) {
                Component other = FindComponent(Self, NewName);
                if (other != null && other != AComponent)
                    throw new EComponentError(SysUtils.Format(Consts.SDuplicateName, new object[] { NewName }));
            }
        }

        /// <summary>
        /// The first character must be a letter or underscore, the rest letters, digits or
        /// underscores; char.IsLetter accepts non-ASCII letters. _a1 passes, 1a and a-b fail.
        /// </summary>
        public static bool IsValidIdent(string Ident) {
            if (string.IsNullOrEmpty(Ident) || !(char.IsLetter(Ident[0]) || Ident[0] == '_')) return false;
            foreach (char c in Ident) if (!(char.IsLetterOrDigit(c) || c == '_')) return false;
            return true;
        }

        public static int get_Tag(Component Self) { return Of(Self).Tag; }
        public static int GetTag(Component Self) { return Of(Self).Tag; }
        public static void set_Tag(Component Self, int Value) { Of(Self).Tag = Value; }
        public static void SetTag(Component Self, int Value) { Of(Self).Tag = Value; }
        /// <summary>
        /// Convert.ToInt32 throws for values it cannot convert or that overflow an int.
        /// </summary>
        public static void SetTag(Component Self, object Value) { SetTag(Self, Convert.ToInt32(Value)); }

        /// <summary>
        /// Case-insensitive match over owned components only, first in ownership order; null for a
        /// null Self, an empty name or nothing owned.
        /// </summary>
        public static Component FindComponent(Component Self, string AName) {
            if (Self == null || string.IsNullOrEmpty(AName)) return null;
            List<Component> l = Of(Self).Components;
            if (l == null) return null;
            foreach (Component c in l) if (SysUtils.SameText(Of(c).Name, AName)) return c;
            return null;
        }

        /// <summary>Makes Self the owner of AComponent and tells every owned component about it.</summary>
        public static void InsertComponent(Component Self, Component AComponent) {
            Data child = Of(AComponent);
            if (child.Owner == Self) return;
            CallValidateContainer(AComponent, Self);
            ValidateRename(Self, AComponent, null, child.Name);
            if (child.Owner != null) RemoveComponent(child.Owner, AComponent);
            Data d = Of(Self);
            if (d.Components == null) d.Components = new List<Component>();
            d.Components.Add(AComponent);
            child.Owner = Self;
            if ((d.State & TComponentState.csDesigning) != 0) SetDesigning(AComponent, true, true);
            CallNotification(Self, AComponent, TOperation.opInsert);
        }

        /// <summary>
        /// No-op if not owned. Self is notified while AComponent is still in the list; the default
        /// Notification does not pass opRemove on to the removed component itself.
        /// </summary>
        public static void RemoveComponent(Component Self, Component AComponent) {
            Data d = Of(Self);
            if (d.Components == null || !d.Components.Contains(AComponent)) return;
            CallNotification(Self, AComponent, TOperation.opRemove);
            d.Components.Remove(AComponent);
            Of(AComponent).Owner = null;
        }

        /// <summary>The inherited Notification: forgets a removed free-notification partner and passes the news to the owned components.</summary>
        public static void Notification(Component Self, Component AComponent, TOperation Operation) {
            if (Operation == TOperation.opRemove && AComponent != null) RemoveFreeNotification(Self, AComponent);
            List<Component> l = Of(Self).Components;
            if (l == null) return;
            foreach (Component c in l.ToArray()) if (c != AComponent || Operation != TOperation.opRemove) CallNotification(c, AComponent, Operation);
        }

        /// <summary>
        /// Links both ways, ignores null and Self, never adds a duplicate, and sets
        /// csFreeNotification only on Self.
        /// </summary>
        public static void FreeNotification(Component Self, Component AComponent) {
            if (AComponent == null || AComponent == Self) return;
            Data d = Of(Self), o = Of(AComponent);
            if (d.FreeNotifies == null) d.FreeNotifies = new List<Component>();
            if (!d.FreeNotifies.Contains(AComponent)) d.FreeNotifies.Add(AComponent);
            if (o.FreeNotifies == null) o.FreeNotifies = new List<Component>();
            if (!o.FreeNotifies.Contains(Self)) o.FreeNotifies.Add(Self);
            d.State |= TComponentState.csFreeNotification;
        }

        /// <summary>
        /// Unlinks both ways; csFreeNotification stays set.
        /// </summary>
        public static void RemoveFreeNotification(Component Self, Component AComponent) {
            if (AComponent == null) return;
            Data d = Of(Self), o = Of(AComponent);
            if (d.FreeNotifies != null) d.FreeNotifies.Remove(AComponent);
            if (o.FreeNotifies != null) o.FreeNotifies.Remove(Self);
        }

        public static bool ReferenceInterface(Component Self, object I, TOperation Operation) {
            Component c = I as Component;
            if (c == null) return false;
            if (Operation == TOperation.opInsert) FreeNotification(c, Self); else RemoveFreeNotification(c, Self);
            return true;
        }

        public static bool IsImplementorOf(Component Self, object I) { return I == (object)Self; }

        /// <summary>
        /// Sets csDestroying on Self and on every owned component recursively; the flag stops
        /// repeats.
        /// </summary>
        public static void Destroying(Component Self) {
            Data d = Of(Self);
            if ((d.State & TComponentState.csDestroying) != 0) return;
            d.State |= TComponentState.csDestroying;
            if (d.Components != null) foreach (Component c in d.Components.ToArray()) Destroying(c);
        }

        /// <summary>Frees every owned component, last first.</summary>
        public static void DestroyComponents(Component Self) {
            Data d = Of(Self);
            while (d.Components != null && d.Components.Count > 0) {
                Component c = d.Components[d.Components.Count - 1];
                RemoveComponent(Self, c);
                TObjectHelper.Free(c);
            }
        }

        public static void Loaded(Component Self) { Of(Self).State &= ~TComponentState.csLoading; }
        public static void Updating(Component Self) { Of(Self).State |= TComponentState.csUpdating; }
        public static void Updated(Component Self) { Of(Self).State &= ~TComponentState.csUpdating; }
        public static void ValidateInsert(Component Self, Component AComponent) { }
        /// <summary>
        /// AComponent is the would-be owner here, so the default asks that owner's ValidateInsert
        /// about Self.
        /// </summary>
        public static void ValidateContainer(Component Self, Component AComponent) { CallValidateInsert(AComponent, Self); }
        public static void PaletteCreated(Component Self) { }
        public static void DefineProperties(Component Self, TFiler Filer) { }
        public static void ReadState(Component Self, TReader Reader) { Reader.ReadData(Self); }
        public static void WriteState(Component Self, TWriter Writer) { Writer.WriteData(Self); }
        public static void GetChildren(Component Self, TGetChildProc Proc, Component Root) { }
        public static Component GetChildOwner(Component Self) { return null; }
        public static Component GetChildParent(Component Self) { return Self; }
        public static void SetChildOrder(Component Self, Component Child, int Order) { }
        public static bool HasParent(Component Self) { return false; }
        public static Component GetParentComponent(Component Self) { return Of(Self).Parent; }
        public static void SetParentComponent(Component Self, Component Value) { Of(Self).Parent = Value; }
        public static void SetComponentParent(Component Self, Component Value) { Of(Self).Parent = Value; }
        public static void SetSubComponent(Component Self, bool IsSubComponent) { Of(Self).SubComponent = IsSubComponent; }
        public static void SetInline(Component Self, bool Value) { SetState(Self, TComponentState.csInline, Value); }
        public static void SetAncestor(Component Self, bool Value) { SetState(Self, TComponentState.csAncestor, Value); }
        public static void SetDesignInstance(Component Self, bool Value) { SetState(Self, TComponentState.csDesignInstance, Value); }
        public static void SetDesigning(Component Self, bool Value) { SetDesigning(Self, Value, true); }

        public static void SetDesigning(Component Self, bool Value, bool SetChildren) {
            SetState(Self, TComponentState.csDesigning, Value);
            List<Component> l = Of(Self).Components;
            // The recursion reaches the whole ownership tree below Self.
            if (SetChildren && l != null) foreach (Component c in l) SetDesigning(c, Value, true);
        }

        internal static void SetState(Component Self, TComponentState Flag, bool Value) {
            Data d = Of(Self);
            if (Value) d.State |= Flag; else d.State &= ~Flag;
        }

        public static string GetNamePath(Component Self) { return Of(Self).Name; }
        /// <summary>
        /// Null when the site is not a TComponentSite.
        /// </summary>
        public static TComponentSite GetSiteObject(Component Self) { return Self.Site as TComponentSite; }
        public static bool UpdateAction(Component Self, TBasicAction Action) { return false; }
        public static bool ExecuteAction(Component Self, TBasicAction Action) { return false; }
        public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID) { }
        public static void HandleDisposed(Component Self) { }
        public static void HandleDisposed(Component Self, object Sender, EventArgs Args) { HandleDisposed(Self); }
        /// <summary>
        /// Goes through set_Name, so the usual name checks apply.
        /// </summary>
        public static void ChangeComponentName(Component Self, string NewName) { set_Name(Self, NewName); }

        // ---- a component's own versions of the virtual methods

        static IVclComponent V(Component c) { return c as IVclComponent; }
        static __nee4b568280f14116b953c323 W(Component c) { return c as __nee4b568280f14116b953c323; }

        /// <summary>
        /// Dispatch order for all Call methods: the IVclComponent version, else the other
        /// interface's, else this class's default; a component implementing both gets only the
        /// first.
        /// </summary>
        public static void CallSetName(Component c, string NewName) {
            if (V(c) != null) V(c).SetName(NewName); else if (W(c) != null) W(c).SetName(NewName); else SetName(c, NewName);
        }

        public static void CallNotification(Component c, Component AComponent, TOperation Operation) {
            if (V(c) != null) V(c).Notification(AComponent, Operation); else if (W(c) != null) W(c).Notification(AComponent, Operation); else Notification(c, AComponent, Operation);
        }

        /// <summary>
        /// csLoading is cleared here even when the component's own Loaded does not call the
        /// default.
        /// </summary>
        public static void CallLoaded(Component c) {
            if (V(c) != null) V(c).Loaded(); else if (W(c) != null) W(c).Loaded(); else Loaded(c);
            Of(c).State &= ~TComponentState.csLoading;
        }

        public static void CallReadState(Component c, TReader Reader) {
            if (V(c) != null) V(c).ReadState(Reader); else if (W(c) != null) W(c).ReadState(Reader); else ReadState(c, Reader);
        }

        public static void CallWriteState(Component c, TWriter Writer) {
            if (V(c) != null) V(c).WriteState(Writer); else if (W(c) != null) W(c).WriteState(Writer); else WriteState(c, Writer);
        }

        public static void CallGetChildren(Component c, TGetChildProc Proc, Component Root) {
            if (V(c) != null) V(c).GetChildren(Proc, Root); else if (W(c) != null) W(c).GetChildren(Proc, Root); else GetChildren(c, Proc, Root);
        }

        public static void CallValidateRename(Component c, Component AComponent, string CurName, string NewName) {
            if (V(c) != null) V(c).ValidateRename(AComponent, CurName, NewName); else if (W(c) != null) W(c).ValidateRename(AComponent, CurName, NewName); else ValidateRename(c, AComponent, CurName, NewName);
        }

        public static void CallValidateInsert(Component c, Component AComponent) {
            if (V(c) != null) V(c).ValidateInsert(AComponent); else if (W(c) != null) W(c).ValidateInsert(AComponent); else ValidateInsert(c, AComponent);
        }

        public static void CallValidateContainer(Component c, Component AComponent) {
            if (V(c) != null) V(c).ValidateContainer(AComponent); else if (W(c) != null) W(c).ValidateContainer(AComponent); else ValidateContainer(c, AComponent);
        }
    }
}
