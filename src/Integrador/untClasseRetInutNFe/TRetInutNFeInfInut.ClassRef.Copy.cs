namespace untClasseRetInutNFe {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseRetInutNFe")]
  public class TRetInutNFeInfInut {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class hx : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      public hx() {
        FInstanceTypeHandle = typeof(TRetInutNFeInfInut).TypeHandle;
      }
      static hx() {
        yt = new TRetInutNFeInfInut.hx();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetInutNFeInfInut).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TRetInutNFeInfInut();
      }
    }
  }
}
