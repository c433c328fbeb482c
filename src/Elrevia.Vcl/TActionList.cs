/*
 * Owns the actions of a list; TAction's ActionList setter adds actions to it and removes them.
 * Component hooks go through explicit IVclComponent members to TComponentHelper. When the list is
 * written, it reports as children only the actions owned by the root being written. A removal
 * notification drops the removed action from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The actions of a form; the form reader adds each action it reads inside the list.</summary>
    [TUnitName("Elrevia.Vcl.ActnList")]
    public class TActionList : Component, IVclComponent {
        /// <summary>
        /// Order is the order in which actions joined. It changes only through TAction.ActionList
        /// and removal notifications.
        /// </summary>
        internal readonly List<TAction> FActions = new List<TAction>();

        static TActionList() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ActnList).TypeHandle);
        }

        public TActionList(Component AOwner) {
            // TComponentHelper.Create sets up the component with its owner in place of a base
            // constructor call.
            TComponentHelper.Create(this, AOwner);
        }

        public int ActionCount { get { return FActions.Count; } }

        /// <summary>
        /// Index is zero-based; outside 0 to ActionCount-1, the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TAction get_Actions(int Index) {
            return FActions[Index];
        }

        /// <summary>Asks every action of the list to update its state (Enabled ...) from its target.</summary>
        public void UpdateActions() {
            // Iterates a copy, so an Update that adds actions to this list or removes them does
            // not break the loop.
            foreach (TAction action in FActions.ToArray()) {
                action.Update();
            }
        }

        void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { foreach (TAction a in FActions) if (TComponentHelper.get_Owner(a) == Root) Proc(a); }
        Component IVclComponent.GetChildOwner() { return null; }
        Component IVclComponent.GetChildParent() { return this; }
        void IVclComponent.Loaded() { TComponentHelper.Loaded(this); }
        void IVclComponent.Notification(Component AComponent, TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
            // For a component that is not an action, the cast gives null and Remove finds nothing,
            // so only actions are dropped.
            if (Operation == TOperation.opRemove) FActions.Remove(AComponent as TAction);
        }
        void IVclComponent.PaletteCreated() { }
        void IVclComponent.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        void IVclComponent.SetChildOrder(Component Child, int Order) { }
        void IVclComponent.Updated() { TComponentHelper.Updated(this); }
        void IVclComponent.Updating() { TComponentHelper.Updating(this); }
        void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        void IVclComponent.ValidateInsert(Component AComponent) { }
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
    }
}
