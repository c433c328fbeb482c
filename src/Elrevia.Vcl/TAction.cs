/*
 * Holds an action's display state and runs it. Execute first refreshes that state through Update
 * and returns false when the action is disabled. Otherwise the base runs it, or it is offered
 * depth-first to the active form and its nested controls until one accepts it. The ActionList
 * setter keeps the list's FActions in step with the action's own reference, and the form reader
 * nests an action under its list through SetParentComponent. Component hooks go through explicit
 * IVclComponent members that forward to TComponentHelper or do nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// An action with the state a menu item or button shows (Caption, Enabled, Checked ...). Execute
    /// runs OnExecute; with none, it offers itself to the active form's controls, the first control
    /// the action takes as its target runs it (ExecuteAction).
    /// </summary>
    [TUnitName("Elrevia.Vcl.ActnList")]
    public class TAction : TBasicAction, IVclComponent {
        TActionList FActionList;
        public string Caption = "";
        public bool Enabled = true;
        public bool Checked;
        public bool Visible = true;
        public string Hint = "";
        public int ImageIndex = -1;
        public string Category = "";
        public TShortCut ShortCut;

        /// <summary>
        /// Forces the ActnList unit's static constructor to run before any TAction is used, so that
        /// unit's static state is set up first.
        /// </summary>
        static TAction() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ActnList).TypeHandle);
        }

        public TAction(Component AOwner) : base(AOwner) {
        }

        public TActionList ActionList {
            get { return FActionList; }
            set {
                // The action leaves the old list before joining the new one, so moving it between
                // lists leaves it in only the new list. Assigning the same list again moves it to
                // the end, and null just detaches it.
                if (FActionList != null) FActionList.FActions.Remove(this);
                FActionList = value;
                if (value != null) value.FActions.Add(this);
            }
        }

        public override bool Execute() {
            // Update runs first so Enabled reflects current state before it is tested; the result
            // of Update itself is not used.
            Update();
            if (!Enabled) {
                return false;
            }
            // Because of the short-circuit, the controls are offered the action only when
            // base.Execute returns false.
            return base.Execute() || OfferTo(c => c.ExecuteAction(this));
        }

        public override bool Update() {
            return base.Update() || OfferTo(c => c.UpdateAction(this));
        }

        /// <summary>
        /// Depth-first search: the control itself gets the first chance, then each child of a
        /// TWinControl in Controls order, recursing into nested containers. The first true stops
        /// the whole search.
        /// </summary>
        static bool Offer(TControl Control, Func<TControl, bool> Run) {
            if (Run(Control)) {
                return true;
            }
            TWinControl parent = Control as TWinControl;
            if (parent != null) {
                foreach (TControl child in parent.Controls) {
                    if (Offer(child, Run)) {
                        return true;
                    }
                }
            }
            return false;
        }

        bool OfferTo(Func<TControl, bool> Run) {
            // With no Screen or no active form, nothing is searched and the offer fails.
            TCustomForm form = Units.Forms.Screen == null ? null : Units.Forms.Screen.ActiveForm;
            return form != null && Offer(form, Run);
        }

        /// <summary>The form reader nests actions in their action list.</summary>
        public virtual void SetParentComponent(Component Value) {
            // A parent that is not a TActionList gives null, which takes the action out of any
            // list.
            ActionList = Value as TActionList;
        }

        public virtual Component GetParentComponent() {
            return FActionList;
        }

        public virtual bool HasParent() {
            return FActionList != null;
        }

        /// <summary>
        /// Empty hook that IVclComponent.Notification calls after TComponentHelper's default, so a
        /// subclass can override it to react.
        /// </summary>
        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
        }

        void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        /// <summary>
        /// An action writes no children, so Proc is never called.
        /// </summary>
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { }
        Component IVclComponent.GetChildOwner() { return null; }
        Component IVclComponent.GetChildParent() { return this; }
        void IVclComponent.Loaded() { TComponentHelper.Loaded(this); }
        void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); Notification(AComponent, Operation); }
        void IVclComponent.PaletteCreated() { }
        void IVclComponent.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        void IVclComponent.SetChildOrder(Component Child, int Order) { }
        void IVclComponent.Updated() { TComponentHelper.Updated(this); }
        void IVclComponent.Updating() { TComponentHelper.Updating(this); }
        void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        /// <summary>
        /// Any inserted component is accepted without a check.
        /// </summary>
        void IVclComponent.ValidateInsert(Component AComponent) { }
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
    }
}
