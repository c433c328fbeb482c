/*
 * Uses a WinForms CheckedListBox as the list box's window control and reads or sets each item's
 * checked state by index. The constructor turns on check-on-click and relays the control's
 * ItemCheck event to OnClickCheck.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A list box with a check box before each item.</summary>
    [TUnitName("Elrevia.Vcl.CheckLst")]
    public class TCheckListBox : TCustomListBox {
        public TNotifyEvent OnClickCheck { get; set; }

        /// <summary>
        /// Runs the CheckLst unit's static constructor before this class is first used.
        /// </summary>
        static TCheckListBox() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.CheckLst).TypeHandle);
        }

        public TCheckListBox(Component AOwner) : base(AOwner) {
            Checks.CheckOnClick = true;
            // WinForms raises ItemCheck before the item's new state is stored, so the handler is
            // posted with BeginInvoke and runs after the state has changed; BeginInvoke needs a
            // window handle, hence the IsHandleCreated test.
            Checks.ItemCheck += delegate {
                if (OnClickCheck != null && Checks.IsHandleCreated) {
                    Checks.BeginInvoke((Action)delegate { OnClickCheck(this); });
                }
            };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.CheckedListBox();
        }

        /// <summary>
        /// FWindow is cast to the CheckedListBox that CreateWindowControl made.
        /// </summary>
        internal System.Windows.Forms.CheckedListBox Checks { get { return (System.Windows.Forms.CheckedListBox)FWindow; } }

        public bool get_Checked(int Index) {
            return Checks.GetItemChecked(Index);
        }

        public void set_Checked(int Index, bool Value) {
            Checks.SetItemChecked(Index, Value);
        }

        /// <summary>
        /// Checked maps to cbChecked, Indeterminate to cbGrayed, and any other state to
        /// cbUnchecked.
        /// </summary>
        public TCheckBoxState get_State(int Index) {
            System.Windows.Forms.CheckState state = Checks.GetItemCheckState(Index);
            return state == System.Windows.Forms.CheckState.Checked ? TCheckBoxState.cbChecked
                : state == System.Windows.Forms.CheckState.Indeterminate ? TCheckBoxState.cbGrayed : TCheckBoxState.cbUnchecked;
        }
    }
}
