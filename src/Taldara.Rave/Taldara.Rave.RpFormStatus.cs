/*
 * Backs a progress window whose single button either aborts the running report or just marks the
 * window as closed, depending on the button's ModalResult.
 */
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave {
    [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFormStatus")]
    public partial class TRpStatusForm : TForm {
        public TButton CancelButton;
        public TLabel StatusLabel;
        /// <summary>
        /// Set by CancelButtonClick when the button is not a cancel button.
        /// </summary>
        public bool FormClosed;
        
        public TRpStatusForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
        
        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TRpStatusForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 formOptions)
            : base(AOwner, Dummy, formOptions)
        {
        }
        
        /// <summary>
        /// A button whose ModalResult is mrCancel aborts ReportSystem.BaseReport; any other result
        /// only sets FormClosed and leaves the report running.
        /// </summary>
        public void CancelButtonClick(object Sender) {
            var button = (TButton)Sender;
            if (button.ModalResult == TModalResult.mrCancel) {
                ReportSystem.BaseReport.Abort();
            } else {
                FormClosed = true;
            }
        }
    }
}
