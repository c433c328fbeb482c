/*
 * Wraps the WinForms MessageBox to give Delphi-style message dialogs. ShowMessage and MessageDlg
 * map the Delphi button sets and dialog types onto the closest MessageBoxButtons and
 * MessageBoxIcon values. The static constructor runs the Forms unit's initialization first, so
 * Forms.Application exists before any dialog reads its Title.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Dialogs unit: message boxes and the file dialogs.</summary>
    public sealed partial class Dialogs {
        /// <summary>
        /// Preset button sets built by OR-ing TMsgDlgButtons flags. MessageDlg keeps only the
        /// buttons that WinForms offers, so not every flag in a set reaches the screen.
        /// </summary>
        public const TMsgDlgButtons mbYesNoCancel = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel;
        public const TMsgDlgButtons mbYesNoAllCancel = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbYesToAll | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbNoToAll | TMsgDlgButtons.mbCancel;
        public const TMsgDlgButtons mbOKCancel = TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel;
        public const TMsgDlgButtons mbAbortRetryIgnore = TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbRetry | TMsgDlgButtons.mbIgnore;
        public const TMsgDlgButtons mbAbortIgnore = TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbIgnore;

        /// <summary>
        /// Forcing the Forms class constructor here means Forms.Application is non-null when
        /// ShowMessage and MessageDlg take their captions from it.
        /// </summary>
        static Dialogs() {
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
        }

        public static void ShowMessage(string Msg) {
            System.Windows.Forms.MessageBox.Show(Msg, Forms.Application.Title);
        }

        /// <summary>
        /// string.Format is used here, so Msg is a .NET composite format string with {0}-style
        /// placeholders, filled from Params in order.
        /// </summary>
        public static void ShowMessageFmt(string Msg, object[] Params) {
            ShowMessage(string.Format(Msg, Params));
        }

        /// <summary>Asks with the buttons given; the result is the mr* value of the button pressed.</summary>
        public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx) {
            System.Windows.Forms.MessageBoxButtons buttons;
            // The first matching flag decides, checked in this order: Yes, Abort, Retry, Cancel.
            // For example, mbYesNoAllCancel becomes YesNoCancel and loses both to-all buttons, and
            // mbAbortIgnore still shows Retry. A set with none of these flags gets OK.
            if ((Buttons & TMsgDlgButtons.mbYes) != 0) {
                buttons = (Buttons & TMsgDlgButtons.mbCancel) != 0 ? System.Windows.Forms.MessageBoxButtons.YesNoCancel : System.Windows.Forms.MessageBoxButtons.YesNo;
            } else if ((Buttons & TMsgDlgButtons.mbAbort) != 0) {
                buttons = System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore;
            } else if ((Buttons & TMsgDlgButtons.mbRetry) != 0) {
                buttons = System.Windows.Forms.MessageBoxButtons.RetryCancel;
            } else if ((Buttons & TMsgDlgButtons.mbCancel) != 0) {
                buttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
            } else {
                buttons = System.Windows.Forms.MessageBoxButtons.OK;
            }
            System.Windows.Forms.MessageBoxIcon icon = DlgType == TMsgDlgType.mtWarning ? System.Windows.Forms.MessageBoxIcon.Warning
                : DlgType == TMsgDlgType.mtError ? System.Windows.Forms.MessageBoxIcon.Error
                : DlgType == TMsgDlgType.mtInformation ? System.Windows.Forms.MessageBoxIcon.Information
                : DlgType == TMsgDlgType.mtConfirmation ? System.Windows.Forms.MessageBoxIcon.Question : System.Windows.Forms.MessageBoxIcon.None;
            // The caption is picked by the numeric value of DlgType, so this array's order has to
            // follow the order of TMsgDlgType's members. The fifth entry uses the application
            // title.
            string[] captions = { "Warning", "Error", "Information", "Confirm", Forms.Application.Title };
            // The WinForms DialogResult is cast straight to int. HelpCtx plays no part in the
            // call.
            return (int)System.Windows.Forms.MessageBox.Show(Msg, captions[(int)DlgType], buttons, icon);
        }

        /// <summary>
        /// X and Y are not used, so the box appears wherever MessageBox places it.
        /// </summary>
        public static int MessageDlgPos(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx, int X, int Y) {
            return MessageDlg(Msg, DlgType, Buttons, HelpCtx);
        }
    }
}
