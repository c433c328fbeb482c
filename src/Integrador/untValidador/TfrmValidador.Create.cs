/*
 * Builds the form: both instance constructors forward their arguments to TForm, and a static
 * constructor first triggers another class's static setup.
 */
namespace untValidador
{
    using System.Windows.Forms;
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Elrevia.Delphi.TUnitName("untValidador")]
    public partial class TfrmValidador : TForm
    {
        static TfrmValidador()
        {
            // Ensures untValidador.Units.untValidador runs its static constructor before this form
            // type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untValidador.Units.untValidador).TypeHandle);
        }
        public TfrmValidador(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Named CreateNew; Dummy defaults to 0 and the style to fsNormal.
        /// </summary>
        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TfrmValidador(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.fsNormal)] TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b)
        {
        }
    }
}
