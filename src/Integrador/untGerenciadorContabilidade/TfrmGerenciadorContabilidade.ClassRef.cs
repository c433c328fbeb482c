/*
 * Supplies the runtime class reference for TfrmGerenciadorContabilidade. hy's class constructor
 * places a new hy in yu and then initialises the form type. Each hy records the form's type handle
 * and parent reference, and its two overrides construct TfrmGerenciadorContabilidade forms.
 * MetaTfrmGerenciadorContabilidade.Instance is the read path that guarantees yu is filled.
 */
namespace untGerenciadorContabilidade {
  [Elrevia.Delphi.TUnitName("untGerenciadorContabilidade")]
  public partial class TfrmGerenciadorContabilidade : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one hy's class constructor sets.</summary>
    public static hy yu;
    public sealed class MetaTfrmGerenciadorContabilidade
    {
        public static hy Instance
        {
            // yu is a field of the form class, so accessing it does not run hy's static
            // constructor. Forcing it here avoids returning null, and repeated calls do not run it
            // again.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(hy).TypeHandle); return yu; }
        }
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class hy : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public hy() {
        FInstanceTypeHandle = typeof(TfrmGerenciadorContabilidade).TypeHandle;
        // Points the parent link at the reference held by a static member of the base reference
        // type.
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static hy() {
        yu = new TfrmGerenciadorContabilidade.hy();
        // Runs only after yu is assigned, so the form's class constructor already sees the
        // reference.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmGerenciadorContabilidade).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmGerenciadorContabilidade(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Forwards owner, Dummy and CreateMode to the matching form constructor without change.
        return new TfrmGerenciadorContabilidade(AOwner, Dummy, CreateMode);
      }
    }
  }
}
