namespace untClasseInutNFe {
  [System.Serializable()]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseInutNFe")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.ComponentModel.DesignerCategory("code")]
  public class TInutNFeInfInut {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class hv : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      public hv() {
        FInstanceTypeHandle = typeof(TInutNFeInfInut).TypeHandle;
      }
      static hv() {
        yr = new TInutNFeInfInut.hv();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInutNFeInfInut).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TInutNFeInfInut();
      }
    }
  }
}
