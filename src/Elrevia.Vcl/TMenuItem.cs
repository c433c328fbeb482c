/*
 * Wraps a WinForms MenuItem and keeps its children in two places: the FItems list and FTarget, the
 * WinForms collection that shows them. FTarget is the item's own submenu, or the menu's item list
 * for a menu's root item. Insert, Delete and Remove update both together and keep FParent current,
 * so adding an item elsewhere first takes it from its old parent. Clicks on the WinForms item run
 * Click, which calls OnClick. The IVclComponent members hook the item into form streaming:
 * children are listed from FItems, and after loading an item is attached to the parent component
 * the reader recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A menu item over a WinForms menu item; its children are its submenu.</summary>
    [TUnitName("Elrevia.Vcl.Menus")]
    public class TMenuItem : Component, IVclComponent {
        readonly List<TMenuItem> FItems = new List<TMenuItem>();
        /// <summary>
        /// Starts as this item's own submenu; TMenu replaces it on its root item with the menu's
        /// item list.
        /// </summary>
        internal System.Windows.Forms.Menu.MenuItemCollection FTarget;
        readonly System.Windows.Forms.MenuItem FItem;
        TMenuItem FParent;
        /// <summary>
        /// Kept because the WinForms item holds only the converted shortcut, while the getter
        /// returns the original value.
        /// </summary>
        TShortCut FShortCut;
        public string Hint = "";
        public int ImageIndex = -1;
        public int GroupIndex;
        public int Tag;
        public TNotifyEvent OnClick { get; set; }

        public TMenuItem(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            FItem = new System.Windows.Forms.MenuItem();
            // Window clicks go through the virtual Click, so overrides of Click see them too.
            FItem.Click += delegate { Click(); };
            FTarget = FItem.MenuItems;
        }

        public System.Windows.Forms.MenuItem MenuItem { get { return FItem; } }

        public string Caption { get { return FItem.Text; } set { FItem.Text = value ?? ""; } }
        public bool Checked { get { return FItem.Checked; } set { FItem.Checked = value; } }
        public bool Enabled { get { return FItem.Enabled; } set { FItem.Enabled = value; } }
        public bool Visible { get { return FItem.Visible; } set { FItem.Visible = value; } }
        public bool Default { get { return FItem.DefaultItem; } set { FItem.DefaultItem = value; } }
        public bool RadioItem { get { return FItem.RadioCheck; } set { FItem.RadioCheck = value; } }
        /// <summary>
        /// Stores the original value and gives the WinForms item the shortcut converted by
        /// Menus.ToShortcut.
        /// </summary>
        public TShortCut ShortCut { get { return FShortCut; } set { FShortCut = value; FItem.Shortcut = Units.Menus.ToShortcut(value); } }

        public TMenuItem Parent { get { return FParent; } }
        public int Count { get { return FItems.Count; } }
        /// <summary>
        /// The item's position among its parent's children, or -1 when it has no parent.
        /// </summary>
        public int MenuIndex { get { return FParent == null ? -1 : FParent.FItems.IndexOf(this); } }

        /// <summary>Items[i] is the i-th child: Items is the item itself, indexed.</summary>
        public TMenuItem Items { get { return this; } }

        public TMenuItem this[int Index] { get { return FItems[Index]; } }

        public TMenuItem get_Items(int Index) {
            return FItems[Index];
        }

        public void Add(TMenuItem Item) {
            Insert(FItems.Count, Item);
        }

        public void Insert(int Index, TMenuItem Item) {
            // Removing from the old parent first also detaches the window item there. With the
            // same parent, Index counts after removal: in [a, b, c], Insert(2, a) gives [b, c, a].
            if (Item.FParent != null) {
                Item.FParent.Remove(Item);
            }
            FItems.Insert(Index, Item);
            Item.FParent = this;
            // The window item goes in at the same index, so FTarget keeps the order of FItems.
            FTarget.Add(Index, Item.FItem);
        }

        public void Remove(TMenuItem Item) {
            int index = FItems.IndexOf(Item);
            // An item that is not a child is ignored.
            if (index >= 0) {
                Delete(index);
            }
        }

        public void Delete(int Index) {
            TMenuItem item = FItems[Index];
            FItems.RemoveAt(Index);
            // Only detaches the item from both lists and clears its parent; the item itself is not
            // freed.
            FTarget.Remove(item.FItem);
            item.FParent = null;
        }

        /// <summary>
        /// Unlike Delete, Clear passes each removed child to TObjectHelper.Free, working from the
        /// last child down.
        /// </summary>
        public void Clear() {
            while (FItems.Count > 0) {
                TMenuItem item = FItems[FItems.Count - 1];
                Delete(FItems.Count - 1);
                TObjectHelper.Free(item);
            }
        }

        public int IndexOf(TMenuItem Item) {
            return FItems.IndexOf(Item);
        }

        public TMenuItem Find(string ACaption) {
            // Ampersands are removed and case is ignored, so Find("&File") and Find("file") both
            // match a caption of "F&ile". Find returns null when nothing matches.
            string caption = ACaption.Replace("&", "");
            return FItems.Find(i => string.Equals(i.Caption.Replace("&", ""), caption, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The form reader puts an item under the menu or item it was nested in.</summary>
        public void SetParentComponent(Component Value) {
            // A TMenu takes the item under its root Items, a TMenuItem takes it as a child, and
            // any other component is ignored.
            TMenu menu = Value as TMenu;
            if (menu != null) {
                menu.Items.Add(this);
            } else if (Value is TMenuItem) {
                ((TMenuItem)Value).Add(this);
            }
        }

        public Component GetParentComponent() {
            // Children of a menu's root item report the TMenu itself, deeper items report their
            // parent item, and an unparented item reports null.
            return FParent != null && FParent.FMenu != null ? (Component)FParent.FMenu : FParent;
        }

        public bool HasParent() {
            // Always reports a parent, even before one is set.
            return true;
        }

        internal TMenu FMenu;

        public virtual void Click() {
            if (OnClick != null) {
                OnClick(this);
            }
        }

        /// <summary>Loaded: an item the form reader left with its parent component only is put under it now.</summary>
        void IVclComponent.Loaded() {
            TComponentHelper.Loaded(this);
            Component parent = TComponentHelper.GetParentComponent(this);
            // Attaches the item only if streaming has not placed it yet, so it is not added twice.
            if (FParent == null && parent != null) {
                SetParentComponent(parent);
            }
        }

        void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        /// <summary>
        /// The children streamed are this item's FItems, in order.
        /// </summary>
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { foreach (TMenuItem item in FItems) Proc(item); }
        Component IVclComponent.GetChildOwner() { return null; }
        Component IVclComponent.GetChildParent() { return this; }
        void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
        void IVclComponent.PaletteCreated() { }
        void IVclComponent.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        void IVclComponent.SetChildOrder(Component Child, int Order) { }
        void IVclComponent.Updated() { TComponentHelper.Updated(this); }
        void IVclComponent.Updating() { TComponentHelper.Updating(this); }
        void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        void IVclComponent.ValidateInsert(Component AComponent) { }
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }

        protected override void Dispose(bool disposing) {
            // On disposal the item leaves its parent, so neither list keeps a disposed item.
            if (disposing && FParent != null) {
                FParent.Remove(this);
            }
            base.Dispose(disposing);
        }
    }
}
