namespace untClasseRetConsCad {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseRetConsCad")]
  public partial class TRetConsCadInfCons {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class it : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      public it() {
        FInstanceTypeHandle = typeof(TRetConsCadInfCons).TypeHandle;
      }
      static it() {
        zj = new TRetConsCadInfCons.it();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetConsCadInfCons).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TRetConsCadInfCons();
      }
    }
  }
}
