/*
 * Maps a form onto a WinForms Form made by CreateWindowControl. Position, BorderStyle, FormStyle
 * and WindowState translate to the window's own settings, and the window's VisibleChanged,
 * Activated, Deactivate and FormClosed events drive OnShow, OnHide, OnActivate, OnDeactivate and
 * the form's place in Screen's form list. ShowModal sets FModal around ShowDialog, so ModalResult
 * and Close end the dialog through DialogResult instead of closing the window. DoClosing decides
 * whether a closing window may close, running OnCloseQuery and then OnClose and turning their
 * answer into close, hide, minimize or stay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A form: its window is a WinForms form. The constructor with an owner reads the form file
    /// embedded beside the form class (its components, properties and event bindings); CreateNew
    /// makes an empty form.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TCustomForm : TWinControl {
        /// <summary>The third parameter of the CreateNew constructors (no form file is read).</summary>
        public enum __n0be0df517a220723ab663310 { None, fsNormal }

        /// <summary>
        /// The canvas holds a Graphics only while PaintFrom runs.
        /// </summary>
        readonly TCanvas FCanvas = new TCanvas();
        int FModalResult;
        /// <summary>
        /// FModal is true only while ShowModal runs. FClosing is set once DoClosing has let the
        /// form close, and after that DoClosing returns true without asking again.
        /// </summary>
        bool FModal, FClosing;
        TPosition FPosition;
        TFormBorderStyle FBorderStyle = TFormBorderStyle.bsSizeable;
        TFormStyle FFormStyle;
        TWinControl FActiveControl;
        TMainMenu FMenu;
        public int PixelsPerInch = 96;
        public int TextHeight = 13;
        public bool OldCreateOrder;
        public bool Scaled = true;
        public TNotifyEvent OnCreate { get; set; }
        public TNotifyEvent OnShow { get; set; }
        public TNotifyEvent OnHide { get; set; }
        public TNotifyEvent OnActivate { get; set; }
        public TNotifyEvent OnDeactivate { get; set; }
        public TNotifyEvent OnDestroy { get; set; }
        public TNotifyEvent OnPaint { get; set; }
        public TCloseEvent OnClose { get; set; }
        public TCloseQueryEvent OnCloseQuery { get; set; }

        /// <summary>Makes the form and reads its form file.</summary>
        public TCustomForm(Component AOwner) : this(AOwner, 0, __n42ae3995bb5a27f8201ec102.Default) {
            // These run after the CreateNew body has built the window and joined Screen's list;
            // DoCreate comes last, so OnCreate sees the components and bindings read from the form
            // file.
            Units.Forms.RegisterFieldClasses(GetType());
            Units.Classes.InitInheritedComponent(this, typeof(TForm));
            DoCreate();
        }

        [TIdentifier("CreateNew")]
        public TCustomForm(Component AOwner, int Dummy, __n42ae3995bb5a27f8201ec102 Flags) : base(AOwner) {
            // The form starts hidden and with the button-face colour; Show or ShowModal makes it
            // visible.
            Visible = false;
            Color = TColor.clBtnFace;
            // An exception in OnShow, OnHide or OnActivate goes to the application's handler (TApplication.HandleException).
            FWindow.VisibleChanged += delegate {
                // One handler covers both directions: becoming visible runs DoShow, and becoming
                // hidden raises OnHide.
                try { if (FWindow.Visible) DoShow(); else if (OnHide != null) OnHide(this); }
                catch (Exception E) { System.Windows.Forms.Application.OnThreadException(E); }
            };
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)FWindow;
            form.Activated += delegate {
                try {
                    // On activation, focus first returns to the control stored through
                    // ActiveControl, if that control can take it, and only then does OnActivate
                    // run.
                    if (FActiveControl != null && FActiveControl.CanFocus()) FActiveControl.SetFocus();
                    if (OnActivate != null) OnActivate(this);
                } catch (Exception E) { System.Windows.Forms.Application.OnThreadException(E); }
            };
            form.Deactivate += delegate { if (OnDeactivate != null) OnDeactivate(this); };
            // Closing the window takes the form out of Screen's list; Destroy removes it as well,
            // so either path leaves the list without it.
            form.FormClosed += delegate { Units.Forms.Screen.FForms.Remove(this); };
            // A form joins Screen's list as soon as it is constructed, before any form file is
            // read.
            Units.Forms.Screen.FForms.Add(this);
        }

        [TIdentifier("CreateNew")]
        public TCustomForm(Component AOwner, int Dummy, __n0be0df517a220723ab663310 Flags) : this(AOwner, Dummy, __n42ae3995bb5a27f8201ec102.Default) {
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new TFormWindow(this);
        }

        System.Windows.Forms.Form Form { get { return (System.Windows.Forms.Form)FWindow; } }

        public TCanvas Canvas { get { return FCanvas; } }

        internal void PaintFrom(System.Drawing.Graphics Graphics) {
            // With no OnPaint handler nothing is drawn and the canvas never gets the Graphics.
            // Otherwise the canvas takes the form's font and colour for the handler and drops the
            // Graphics afterwards, even if the handler throws.
            if (OnPaint == null) {
                return;
            }
            FCanvas.Graphics = Graphics;
            try {
                FCanvas.Font = Font;
                FCanvas.Brush.Color = Color;
                OnPaint(this);
            } finally {
                FCanvas.Graphics = null;
            }
        }

        protected internal virtual void DoCreate() {
            if (OnCreate != null) {
                OnCreate(this);
            }
        }

        protected internal virtual void DoShow() {
            if (OnShow != null) {
                OnShow(this);
            }
        }

        public TPosition Position {
            get { return FPosition; }
            set {
                FPosition = value;
                switch (value) {
                    // Both screen and desktop centring map to CenterScreen, and main-form and
                    // owner-form centring both map to CenterParent; any value not listed uses
                    // Manual.
                    case TPosition.poScreenCenter: case TPosition.poDesktopCenter: Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; break;
                    case TPosition.poMainFormCenter: case TPosition.poOwnerFormCenter: Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent; break;
                    case TPosition.poDefault: case TPosition.poDefaultPosOnly: Form.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation; break;
                    default: Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual; break;
                }
            }
        }

        public TFormBorderStyle BorderStyle {
            get { return FBorderStyle; }
            set {
                FBorderStyle = value;
                switch (value) {
                    case TFormBorderStyle.bsNone: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None; break;
                    case TFormBorderStyle.bsSingle: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle; break;
                    // bsDialog also removes the minimize and maximize boxes, and choosing another
                    // style later does not bring them back.
                    case TFormBorderStyle.bsDialog: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; Form.MinimizeBox = false; Form.MaximizeBox = false; break;
                    case TFormBorderStyle.bsToolWindow: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow; break;
                    case TFormBorderStyle.bsSizeToolWin: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow; break;
                    default: Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable; break;
                }
            }
        }

        public TFormStyle FormStyle {
            get { return FFormStyle; }
            // Only fsStayOnTop maps to anything: it sets TopMost. Any other style is stored and
            // clears TopMost.
            set { FFormStyle = value; Form.TopMost = value == TFormStyle.fsStayOnTop; }
        }

        public TWindowState WindowState {
            get { return Form.WindowState == System.Windows.Forms.FormWindowState.Maximized ? TWindowState.wsMaximized : Form.WindowState == System.Windows.Forms.FormWindowState.Minimized ? TWindowState.wsMinimized : TWindowState.wsNormal; }
            set { Form.WindowState = value == TWindowState.wsMaximized ? System.Windows.Forms.FormWindowState.Maximized : value == TWindowState.wsMinimized ? System.Windows.Forms.FormWindowState.Minimized : System.Windows.Forms.FormWindowState.Normal; }
        }

        public bool KeyPreview { get { return Form.KeyPreview; } set { Form.KeyPreview = value; } }

        public TWinControl ActiveControl {
            get {
                // Prefers the control the window reports as active. When that is not a
                // TWinControl, or nothing is active, it returns the value last assigned.
                TControl control = TControl.FromWindow(Form.ActiveControl);
                return control as TWinControl ?? FActiveControl;
            }
            set {
                FActiveControl = value;
                // Focus moves at once only while the form is visible and the control can focus;
                // otherwise the stored value waits for the Activated handler.
                if (value != null && Form.Visible && value.CanFocus()) {
                    value.SetFocus();
                }
            }
        }

        public TMainMenu Menu {
            get { return FMenu; }
            set { FMenu = value; Form.Menu = value == null ? null : (System.Windows.Forms.MainMenu)value.Menu; }
        }

        public override int ClientWidth { get { return Form.ClientSize.Width; } set { Form.ClientSize = new System.Drawing.Size(value, Form.ClientSize.Height); } }
        public override int ClientHeight { get { return Form.ClientSize.Height; } set { Form.ClientSize = new System.Drawing.Size(Form.ClientSize.Width, value); } }

        /// <summary>The result of a modal form; setting it while the form shows modally closes the form.</summary>
        public int ModalResult {
            get { return FModalResult; }
            set {
                FModalResult = value;
                // Outside ShowModal the value is only stored. During ShowModal a nonzero value is
                // copied into DialogResult, which ends ShowDialog; 0 never closes the dialog.
                if (FModal && value != 0) {
                    Form.DialogResult = (System.Windows.Forms.DialogResult)value;
                }
            }
        }

        public bool Modal { get { return FModal; } }

        /// <summary>Shows the form and, as Windows does, activates it: OnShow and OnActivate have run when it returns.</summary>
        public new void Show() {
            // Visible is set first so the VisibleChanged handler runs OnShow; only then is the
            // window raised and activated.
            Visible = true;
            Form.BringToFront();
            ((TFormWindow)Form).ActivateShown();
        }

        /// <summary>Shows the form modally and returns the ModalResult it closed with.</summary>
        public int ShowModal() {
            // Resetting the result keeps a value left from an earlier modal run from being
            // reported.
            FModalResult = 0;
            FModal = true;
            try {
                // The form that is active at the call becomes the dialog's owner, unless it is
                // this form itself.
                System.Windows.Forms.Form owner = System.Windows.Forms.Form.ActiveForm;
                // ShowDialog does not accept a form that is already visible, so the form is hidden
                // before the call.
                Visible = false;
                System.Windows.Forms.DialogResult result = owner != null && owner != Form ? Form.ShowDialog(owner) : Form.ShowDialog();
                // A ModalResult set during the dialog wins. Otherwise the DialogResult that
                // ShowDialog returned is used; for example, closing with the window's close box
                // gives Cancel, 2.
                if (FModalResult == 0) {
                    FModalResult = (int)result;
                }
            } finally {
                // FModal is cleared even if ShowDialog throws, so from here on ModalResult and
                // Close act as they do for a form that is not modal.
                FModal = false;
                FVisibleAfterModal();
            }
            return FModalResult;
        }

        void FVisibleAfterModal() {
            base.SetWindowVisible(false);
        }

        /// <summary>Closes the form; OnCloseQuery and OnClose decide whether and how.</summary>
        public void Close() {
            // While the form is modal, Close only sets ModalResult to mrCancel, and that ends
            // ShowDialog through DialogResult.
            if (FModal) {
                ModalResult = Units.Controls.mrCancel;
            } else {
                Form.Close();
            }
        }

        public virtual bool CloseQuery() {
            bool canClose = true;
            if (OnCloseQuery != null) {
                OnCloseQuery(this, ref canClose);
            }
            return canClose;
        }

        /// <summary>The window is closing: true lets it close (the form is freed); false keeps it (hidden or as it was).</summary>
        internal bool DoClosing() {
            if (FClosing) {
                return true;
            }
            if (!CloseQuery()) {
                // When a close is refused during a modal show, the result is reset so that
                // ShowModal does not report a value for a dialog that stayed open.
                if (FModal) FModalResult = 0;
                return false;
            }
            // The default action is caFree only for the application's main form when it is not
            // shown modally; every other form gets caHide.
            TCloseAction action = FModal ? TCloseAction.caHide : Units.Forms.Application.MainForm == this ? TCloseAction.caFree : TCloseAction.caHide;
            if (OnClose != null) {
                OnClose(this, ref action);
            }
            switch (action) {
                case TCloseAction.caNone:
                    if (FModal) FModalResult = 0;
                    return false;
                case TCloseAction.caMinimize:
                    WindowState = TWindowState.wsMinimized;
                    return false;
                case TCloseAction.caHide:
                    // For a modal form, hiding means letting ShowDialog's window close, which
                    // returns true, instead of hiding the form here.
                    if (FModal) return true;
                    Visible = false;
                    return false;
                default:
                    // caFree and any unlisted action let the window close and set FClosing for
                    // later calls.
                    FClosing = true;
                    return true;
            }
        }

        /// <summary>Frees the form once the events under way are done.</summary>
        public void Release() {
            // Once the window has a handle, the free is queued with BeginInvoke so it runs after
            // the current message handling. Without a handle there is nothing to post to, so the
            // form is freed at once.
            if (FWindow.IsHandleCreated) {
                FWindow.BeginInvoke(new Action(delegate { TObjectHelper.Free(this); }));
            } else {
                TObjectHelper.Free(this);
            }
        }

        public override void Destroy() {
            // A call made while destruction is already under way does nothing.
            if (Destroying) {
                return;
            }
            // OnDestroy runs while the owned components still exist; they are destroyed after it,
            // and then the base class.
            if (OnDestroy != null) {
                OnDestroy(this);
            }
            Units.Forms.Screen.FForms.Remove(this);
            TComponentHelper.DestroyComponents(this);
            base.Destroy();
        }

    }
}
