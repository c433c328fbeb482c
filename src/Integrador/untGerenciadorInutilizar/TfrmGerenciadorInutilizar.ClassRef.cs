/*
 * Provides the runtime class reference for TfrmGerenciadorInutilizar. hs's class constructor
 * creates the hs kept in yo and then runs the form's class constructor. The hs records the form's
 * type handle and parent reference and builds TfrmGerenciadorInutilizar forms on request.
 * MetaTfrmGerenciadorInutilizar.Instance reads yo only after forcing hs's initialisation.
 */
namespace untGerenciadorInutilizar {
  [Elrevia.Delphi.TUnitName("untGerenciadorInutilizar")]
  public partial class TfrmGerenciadorInutilizar : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one hs's class constructor sets.</summary>
    public static hs yo;
    public sealed class MetaTfrmGerenciadorInutilizar
    {
        public static hs Instance
        {
            // Because yo is declared on the form, not on hs, touching it does not start hs's class
            // constructor. Without this call the result could be null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(hs).TypeHandle); return yo; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class hs : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public hs() {
        // Records the form type this reference creates, which is the same type the factory
        // overrides construct.
        FInstanceTypeHandle = typeof(TfrmGerenciadorInutilizar).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static hs() {
        yo = new TfrmGerenciadorInutilizar.hs();
        // yo is assigned first, so the form's class constructor sees it already set.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmGerenciadorInutilizar).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmGerenciadorInutilizar(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Creates the form with the given owner, Dummy and CreateMode, unchanged.
        return new TfrmGerenciadorInutilizar(AOwner, Dummy, CreateMode);
      }
    }
  }
}
