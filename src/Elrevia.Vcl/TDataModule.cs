/*
 * A non-visual container for components read from its form file. The one-argument constructor
 * first runs CreateNew, which only registers the module with its owner, then registers field
 * classes, reads inherited form data and raises OnCreate. Destroy raises OnDestroy once, and
 * Dispose(true) is routed to Destroy so both paths end in the base disposal. The IVclComponent
 * members mostly forward to TComponentHelper, with Loaded and Notification also calling the
 * virtual hooks a descendant overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A data module: a non-visual container whose components come from its form file.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TDataModule : Component, IVclComponent {
        /// <summary>The third parameter of the CreateNew constructors (no form file is read).</summary>
        public enum __nd1a772a4158d8e747f033a34 { None }

        public TNotifyEvent OnCreate { get; set; }
        public TNotifyEvent OnDestroy { get; set; }
        public int OldCreateOrder;
        public int Left, Top, Height, Width;
        public int HorizontalOffset, VerticalOffset;
        bool FDestroying;

        /// <summary>
        /// OnCreate runs last, after field classes are registered and the form data has been read.
        /// </summary>
        public TDataModule(Component AOwner) : this(AOwner, 0, __nd1a772a4158d8e747f033a34.None) {
            Units.Forms.RegisterFieldClasses(GetType());
            Units.Classes.InitInheritedComponent(this, typeof(TDataModule));
            if (OnCreate != null) {
                OnCreate(this);
            }
        }

        /// <summary>
        /// Creates the module without reading any form file; Dummy and Flags are not used.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TDataModule(Component AOwner, int Dummy, __nd1a772a4158d8e747f033a34 Flags) {
            TComponentHelper.Create(this, AOwner);
        }

        protected internal virtual void Loaded() {
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
        }

        public virtual void Destroy() {
            // Destroy can be reached again through Dispose(true), for example from Free or a
            // second Dispose; the flag makes later calls return at once, so OnDestroy fires only
            // once.
            if (FDestroying) {
                return;
            }
            FDestroying = true;
            if (OnDestroy != null) {
                OnDestroy(this);
            }
            // The base Dispose is called directly, not this class's override, which would loop
            // back into Destroy.
            base.Dispose(true);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                Destroy();
            } else {
                // With disposing false Destroy is skipped, so OnDestroy does not fire on this
                // path.
                base.Dispose(disposing);
            }
        }

        /// <summary>The form reader writes every owned component under the data module.</summary>
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) {
            for (int i = 0; i < TComponentHelper.get_ComponentCount(this); i++) {
                Component child = TComponentHelper.get_Components(this, i);
                // Non-controls and controls with no Parent go to Proc; a control with a Parent is
                // skipped here.
                if (!(child is TControl) || ((TControl)child).Parent == null) {
                    Proc(child);
                }
            }
        }

        void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        Component IVclComponent.GetChildOwner() { return null; }
        Component IVclComponent.GetChildParent() { return this; }
        /// <summary>
        /// The helper's loading runs before the virtual Loaded hook, so an override sees the
        /// finished state.
        /// </summary>
        void IVclComponent.Loaded() { TComponentHelper.Loaded(this); Loaded(); }
        /// <summary>
        /// The helper handles the notification first, then the virtual hook a descendant may
        /// override.
        /// </summary>
        void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); Notification(AComponent, Operation); }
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
