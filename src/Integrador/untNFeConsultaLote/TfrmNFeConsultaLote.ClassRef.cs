/*
 * Sets up the runtime class reference for TfrmNFeConsultaLote. il's class constructor stores a new
 * il in ze and then initialises the form type. The il records the form's type handle and parent
 * reference and creates TfrmNFeConsultaLote forms through two overrides.
 * MetaTfrmNFeConsultaLote.Instance forces that constructor before reading ze.
 */
namespace untNFeConsultaLote {
  [Elrevia.Delphi.TUnitName("untNFeConsultaLote")]
  public partial class TfrmNFeConsultaLote : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one il's class constructor sets.</summary>
    public static il ze;
    public sealed class MetaTfrmNFeConsultaLote
    {
        public static il Instance
        {
            // ze is a field of the form class, so accessing it alone does not initialise il.
            // Without this call the getter could return null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(il).TypeHandle); return ze; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class il : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public il() {
        FInstanceTypeHandle = typeof(TfrmNFeConsultaLote).TypeHandle;
        // Sets the parent link to the reference held by a static member of the base reference
        // type.
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static il() {
        ze = new TfrmNFeConsultaLote.il();
        // ze holds the reference before the form's class constructor runs.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNFeConsultaLote).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmNFeConsultaLote(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Owner, Dummy and CreateMode reach the form constructor as given.
        return new TfrmNFeConsultaLote(AOwner, Dummy, CreateMode);
      }
    }
  }
}
