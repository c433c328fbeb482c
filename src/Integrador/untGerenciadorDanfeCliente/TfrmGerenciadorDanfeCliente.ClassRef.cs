/*
 * Holds the runtime class reference for TfrmGerenciadorDanfeCliente. An ia instance is stored in
 * yw by ia's class constructor, which then initialises the form type. The ia records the form's
 * type handle and parent reference and creates forms through two factory overrides.
 * MetaTfrmGerenciadorDanfeCliente.Instance forces that setup before returning yw.
 */
namespace untGerenciadorDanfeCliente {
  [Elrevia.Delphi.TUnitName("untGerenciadorDanfeCliente")]
  public partial class TfrmGerenciadorDanfeCliente : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ia's class constructor sets.</summary>
    public static ia yw;
    public sealed class MetaTfrmGerenciadorDanfeCliente
    {
        public static ia Instance
        {
            // Reading yw alone would leave ia uninitialised, because yw is declared on the form
            // class. This explicit call makes sure yw is assigned.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ia).TypeHandle); return yw; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ia : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ia() {
        FInstanceTypeHandle = typeof(TfrmGerenciadorDanfeCliente).TypeHandle;
        // Links to the parent reference read from a static member of the base reference type.
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ia() {
        yw = new TfrmGerenciadorDanfeCliente.ia();
        // yw is set beforehand, so the form's class constructor can already use it.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmGerenciadorDanfeCliente).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmGerenciadorDanfeCliente(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Owner, Dummy and CreateMode are passed straight to the three-argument form constructor.
        return new TfrmGerenciadorDanfeCliente(AOwner, Dummy, CreateMode);
      }
    }
  }
}
