/*
 * Defines the runtime class reference for TfrmNFeConsulta. An ik instance, created by ik's class
 * constructor and kept in zd, records the form's type handle and parent reference. Its two factory
 * overrides construct TfrmNFeConsulta forms for a given owner. MetaTfrmNFeConsulta.Instance
 * guarantees zd is initialised before returning it.
 */
namespace untNFeConsulta {
  [Elrevia.Delphi.TUnitName("untNFeConsulta")]
  public partial class TfrmNFeConsulta : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ik's class constructor sets.</summary>
    public static ik zd;
    public sealed class MetaTfrmNFeConsulta
    {
        public static ik Instance
        {
            // zd belongs to TfrmNFeConsulta, so reading it does not trigger ik's class
            // constructor. This call runs it once, and later calls do nothing.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ik).TypeHandle); return zd; }
        }
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ik : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ik() {
        FInstanceTypeHandle = typeof(TfrmNFeConsulta).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ik() {
        zd = new TfrmNFeConsulta.ik();
        // Runs after zd is set, so the form's class constructor can already rely on the reference.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNFeConsulta).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmNFeConsulta(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Forwards all three arguments to the matching TfrmNFeConsulta constructor.
        return new TfrmNFeConsulta(AOwner, Dummy, CreateMode);
      }
    }
  }
}
