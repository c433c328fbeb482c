/*
 * Supplies the runtime class reference for TfrmCCe. The ig instance kept in yz records the form's
 * type handle and parent reference, and builds TfrmCCe forms through two factory overrides.
 * MetaTfrmCCe.Instance is the way to read yz that first makes sure ig's class constructor has run.
 */
namespace untCCe {
  [Elrevia.Delphi.TUnitName("untCCe")]
  public partial class TfrmCCe : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ig's class constructor sets.</summary>
    public static ig yz;
    public sealed class MetaTfrmCCe
    {
        public static ig Instance
        {
            // yz is a field of TfrmCCe, not of ig, so reading it does not start ig's class
            // constructor; without this call the getter could return null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ig).TypeHandle); return yz; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ig : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ig() {
        FInstanceTypeHandle = typeof(TfrmCCe).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ig() {
        yz = new TfrmCCe.ig();
        // This runs after yz is assigned, so TfrmCCe's own class constructor already finds the
        // reference set.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmCCe).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmCCe(AOwner);
      }

      /// <summary>
      /// Owner, Dummy and CreateMode pass unchanged to the matching TfrmCCe constructor.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        return new TfrmCCe(AOwner, Dummy, CreateMode);
      }
    }
  }
}
