/*
 * Supplies the runtime class reference for TfrmNFeInutilizacao. The ht instance that ht's class
 * constructor stores in yp records the form's type handle and parent reference. Its factory
 * overrides construct TfrmNFeInutilizacao forms. MetaTfrmNFeInutilizacao.Instance is the read path
 * that makes sure ht's class constructor has already run.
 */
namespace untNFeInutilizacao {
  [Elrevia.Delphi.TUnitName("untNFeInutilizacao")]
  public partial class TfrmNFeInutilizacao : Elrevia.Vcl.TForm {
    /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one ht's class constructor sets.</summary>
    public static ht yp;
    public sealed class MetaTfrmNFeInutilizacao
    {
        public static ht Instance
        {
            // yp is declared on TfrmNFeInutilizacao, not on ht, so reading it does not start ht's
            // class constructor and could yield null without this call.
            get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ht).TypeHandle); return yp; }
        }
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ht : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
      public ht() {
        // Records which form type this reference stands for, matching the type its factories
        // build.
        FInstanceTypeHandle = typeof(TfrmNFeInutilizacao).TypeHandle;
        FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static ht() {
        yp = new TfrmNFeInutilizacao.ht();
        // The assignment above comes first, so the form's class constructor already sees yp set.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNFeInutilizacao).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TfrmNFeInutilizacao(AOwner);
      }

      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
        // Passes owner, Dummy and CreateMode to the three-argument form constructor unchanged.
        return new TfrmNFeInutilizacao(AOwner, Dummy, CreateMode);
      }
    }
  }
}
