/*
 * Provides the runtime class reference for TfrmEnviaContingencia. ib's class constructor stores a
 * new ib in yx and then runs the form's class constructor. The ib carries the form's type handle
 * and parent reference and builds forms through two overrides. MetaTfrmEnviaContingencia.Instance
 * reads yx after forcing that constructor.
 */
namespace untEnviaContingencia {
  [Elrevia.Delphi.TUnitName("untEnviaContingencia")]
  public partial class TfrmEnviaContingencia : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ib's class constructor sets.</summary>
    public static ib yx;
    public sealed class MetaTfrmEnviaContingencia
    {
        public static ib Instance
        {
            // yx is declared on the form, not on ib, so reading it alone would not start ib's
            // class constructor and could return null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ib).TypeHandle); return yx; }
        }
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ib : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ib() {
        FInstanceTypeHandle = typeof(TfrmEnviaContingencia).TypeHandle;
        // Sets the parent reference to the one held by a static member of the base reference type.
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ib() {
        yx = new TfrmEnviaContingencia.ib();
        // This runs after yx is assigned, so the form's class constructor sees the reference
        // already in place.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmEnviaContingencia).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmEnviaContingencia(AOwner);
      }

      /// <summary>
      /// The owner, Dummy and CreateMode reach the form constructor unchanged.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        return new TfrmEnviaContingencia(AOwner, Dummy, CreateMode);
      }
    }
  }
}
