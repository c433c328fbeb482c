/*
 * Provides the runtime class reference for TfrmDanfe. ic's class constructor creates the ic kept
 * in yy, then initialises TfrmDanfe itself. That ic holds the form's type handle and parent
 * reference and constructs TfrmDanfe forms on request. MetaTfrmDanfe.Instance returns yy only
 * after forcing that initialisation.
 */
namespace untDanfe {
  [Elrevia.Delphi.TUnitName("untDanfe")]
  public partial class TfrmDanfe : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ic's class constructor sets.</summary>
    public static ic yy;
    public sealed class MetaTfrmDanfe
    {
        public static ic Instance
        {
            // yy lives on TfrmDanfe, so without this explicit call ic's class constructor might
            // not have run yet and yy could be null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ic).TypeHandle); return yy; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ic : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ic() {
        FInstanceTypeHandle = typeof(TfrmDanfe).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ic() {
        yy = new TfrmDanfe.ic();
        // yy is already set when this runs, so TfrmDanfe's class constructor can rely on it.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmDanfe).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        // Builds a form with only an owner, relying on the single-argument TfrmDanfe constructor.
        return new TfrmDanfe(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        return new TfrmDanfe(AOwner, Dummy, CreateMode);
      }
    }
  }
}
