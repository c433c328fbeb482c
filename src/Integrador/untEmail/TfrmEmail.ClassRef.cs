/*
 * Sets up the runtime class reference for TfrmEmail. The ih instance in za records which form type
 * it stands for and which reference is its parent. Its two overrides construct TfrmEmail forms.
 * MetaTfrmEmail.Instance forces ih's class constructor, which fills za, before returning it.
 */
namespace untEmail {
  [Elrevia.Delphi.TUnitName("untEmail")]
  public partial class TfrmEmail : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ih's class constructor sets.</summary>
    public static ih za;
    public sealed class MetaTfrmEmail
    {
        public static ih Instance
        {
            // Needed because za is a TfrmEmail field: accessing it does not by itself initialise
            // ih, so za could otherwise be null.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ih).TypeHandle); return za; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ih : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ih() {
        FInstanceTypeHandle = typeof(TfrmEmail).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ih() {
        // za is assigned first, and only then is the form's class constructor run.
        za = new TfrmEmail.ih();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmEmail).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmEmail(AOwner);
      }

      /// <summary>
      /// Creates a TfrmEmail with the given owner, Dummy and CreateMode, passed through as is.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        return new TfrmEmail(AOwner, Dummy, CreateMode);
      }
    }
  }
}
