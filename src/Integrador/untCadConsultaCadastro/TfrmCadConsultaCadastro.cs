/*
 * Holds the runtime class reference for TfrmCadConsultaCadastro. io's class constructor creates
 * the io kept in zf. Each io records the form's type handle and its parent reference, and its two
 * overrides create TfrmCadConsultaCadastro forms for a given owner.
 */
namespace untCadConsultaCadastro {
  [Elrevia.Delphi.TUnitName("untCadConsultaCadastro")]
  public partial class TfrmCadConsultaCadastro : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one io's class constructor sets.</summary>
    public static io zf;
    public sealed class MetaTfrmCadConsultaCadastro
    {
        public static io Instance
        {
            // zf belongs to the form class, not to io, so touching zf does not trigger io's
            // initialisation. Forcing io's class constructor first is what makes the returned
            // value non-null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(io).TypeHandle); return zf; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class io : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public io() {
        FInstanceTypeHandle = typeof(TfrmCadConsultaCadastro).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static io() {
        // Assigning zf before the form's class constructor runs means that constructor already
        // sees the reference.
        zf = new TfrmCadConsultaCadastro.io();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmCadConsultaCadastro).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmCadConsultaCadastro(AOwner);
      }

      /// <summary>
      /// Forwards owner, Dummy and CreateMode unchanged to the three-argument form constructor.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        return new TfrmCadConsultaCadastro(AOwner, Dummy, CreateMode);
      }
    }
  }
}
