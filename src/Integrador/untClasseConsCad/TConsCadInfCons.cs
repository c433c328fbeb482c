namespace untClasseConsCad {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseConsCad")]
  public partial class TConsCadInfCons {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class iq : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      public iq() {
        FInstanceTypeHandle = typeof(TConsCadInfCons).TypeHandle;
      }
      static iq() {
        zh = new TConsCadInfCons.iq();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConsCadInfCons).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TConsCadInfCons();
      }
    }
  }
}
