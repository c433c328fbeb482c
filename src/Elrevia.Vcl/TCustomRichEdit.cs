/*
 * Makes the memo a RichTextBox with rich-edit Lines and forwards the box's selection changes to
 * OnSelectionChange.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A multi-line edit holding formatted (RTF) text.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TCustomRichEdit : TCustomMemo {
        public bool PlainText;
        public bool HideScrollBars = true;
        public TRichEditResizeEvent OnResizeRequest { get; set; }
        public TRichEditProtectChange OnProtectChange { get; set; }
        public TRichEditSaveClipboard OnSaveClipboard { get; set; }
        public TNotifyEvent OnSelectionChange { get; set; }

        static TCustomRichEdit() {
            // Runs the ComCtrls unit's static constructor before the first rich edit is used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TCustomRichEdit(Component AOwner) : base(AOwner) {
            // Replaces the Lines that the memo constructor set.
            FLines = new TRichEditStrings(this);
            // The handler is read at each event, so one assigned after construction still fires.
            Box.SelectionChanged += delegate { if (OnSelectionChange != null) OnSelectionChange(this); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.RichTextBox();
        }

        /// <summary>
        /// Hides the inherited Box with the RichTextBox type of the window that CreateWindowControl
        /// makes.
        /// </summary>
        internal new System.Windows.Forms.RichTextBox Box { get { return (System.Windows.Forms.RichTextBox)FWindow; } }
    }
}
