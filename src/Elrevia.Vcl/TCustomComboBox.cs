/*
 * Wraps a WinForms ComboBox as a VCL-style combo box. Items, ItemIndex, Style and the other
 * properties read and write the inner box. The constructor routes the box's events to Change,
 * Select, DropDown and OnCloseUp. Text edits raise Change. A choice the user commits raises
 * Select, which falls back to Change when no OnSelect handler is set. FSettingIndex marks an
 * ItemIndex assignment in progress, so the drop-down-list handler skips it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomComboBox : TWinControl {
        /// <summary>
        /// A fixed wrapper over Box.Items, created once in the constructor; the Items setter copies
        /// into it with Assign instead of replacing it.
        /// </summary>
        readonly TItemStrings FItems;
        TComboBoxStyle FStyle;
        TEditCharCase FCharCase;
        public bool Sorted;
        public int ItemHeight = 13;
        public TNotifyEvent OnChange { get; set; }
        public TNotifyEvent OnSelect { get; set; }
        public TNotifyEvent OnDropDown { get; set; }
        public TNotifyEvent OnCloseUp { get; set; }

        public TCustomComboBox(Component AOwner) : base(AOwner) {
            // The defaults are 145×21, window colour, and a tab stop.
            SetBounds(0, 0, 145, 21);
            Color = TColor.clWindow;
            TabStop = true;
            FItems = new TItemStrings(Box.Items);
            Box.TextChanged += delegate { Change(); };
            Box.SelectionChangeCommitted += delegate { Select(); };
            // A drop-down list's choice made by the user raises neither of the above under Mono; a choice made
            // by code (ItemIndex) raises no OnChange, as in the VCL.
            Box.SelectedIndexChanged += delegate { if (Box.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList && !FSettingIndex) Change(); };
            Box.DropDown += delegate { DropDown(); };
            // OnCloseUp is raised directly here, with no overridable method between.
            Box.DropDownClosed += delegate { if (OnCloseUp != null) OnCloseUp(this); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.ComboBox();
        }

        internal System.Windows.Forms.ComboBox Box { get { return (System.Windows.Forms.ComboBox)FWindow; } }

        public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
        bool FSettingIndex;
        /// <summary>
        /// The flag is cleared in finally, so an assignment that throws, such as an index out of
        /// range, does not leave later user choices silenced.
        /// </summary>
        public int ItemIndex { get { return Box.SelectedIndex; } set { FSettingIndex = true; try { Box.SelectedIndex = value; } finally { FSettingIndex = false; } } }
        public int DropDownCount { get { return Box.MaxDropDownItems; } set { Box.MaxDropDownItems = value; } }
        public bool DroppedDown { get { return Box.DroppedDown; } set { Box.DroppedDown = value; } }
        public int MaxLength { get { return Box.MaxLength; } set { Box.MaxLength = value; } }
        public int SelStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
        public int SelLength { get { return Box.SelectionLength; } set { Box.SelectionLength = value; } }

        public TComboBoxStyle Style {
            get { return FStyle; }
            set {
                FStyle = value;
                // csDropDownList maps to DropDownList and csSimple to Simple; any other style maps
                // to DropDown.
                Box.DropDownStyle = value == TComboBoxStyle.csDropDownList ? System.Windows.Forms.ComboBoxStyle.DropDownList
                    : value == TComboBoxStyle.csSimple ? System.Windows.Forms.ComboBoxStyle.Simple : System.Windows.Forms.ComboBoxStyle.DropDown;
            }
        }

        public TEditCharCase CharCase { get { return FCharCase; } set { FCharCase = value; } }
        public bool AutoComplete = true;
        public bool AutoDropDown;
        public TDrawItemEvent OnDrawItem { get; set; }
        public TMeasureItemEvent OnMeasureItem { get; set; }

        /// <summary>The window of the combo box's edit part: the combo box's own (WinForms keeps the edit inside it).</summary>
        public IntPtr EditHandle { get { return Box.Handle; } }

        /// <summary>
        /// Going through Style keeps FStyle and the box's DropDownStyle in step.
        /// </summary>
        protected internal virtual void SetStyle(TComboBoxStyle Value) {
            Style = Value;
        }

        protected internal virtual void SetItems(TStrings Value) {
            // Copies the given strings into the existing list with Assign; the list object itself
            // stays the same.
            FItems.Assign(Value);
        }

        protected internal virtual void Change() {
            if (OnChange != null) {
                OnChange(this);
            }
        }

        /// <summary>
        /// With OnSelect assigned, this path does not call Change, so OnChange fires for the choice
        /// only if the text change raises it.
        /// </summary>
        protected internal virtual void Select() {
            if (OnSelect != null) {
                OnSelect(this);
            } else {
                Change();
            }
        }

        protected internal virtual void DropDown() {
            if (OnDropDown != null) {
                OnDropDown(this);
            }
        }

        /// <summary>Handles a message of the combo box's own parts (ComboWnd); what it leaves takes the window's course.</summary>
        protected internal virtual void ComboWndProc(ref TMessage Message, IntPtr ComboWnd, IntPtr ComboProc) {
            // The message is passed to DefaultHandler as an object.
            object message = Message;
            DefaultHandler(ref message);
        }

        public void Clear() {
            // Clearing the text raises TextChanged when it was not empty, so Change and OnChange
            // may run.
            FItems.Clear();
            Box.Text = "";
        }

        public void SelectAll() {
            Box.SelectAll();
        }
    }
}
