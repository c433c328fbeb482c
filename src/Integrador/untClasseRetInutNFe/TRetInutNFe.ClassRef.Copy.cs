namespace untClasseRetInutNFe {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [System.Xml.Serialization.XmlRoot("retInutNFe", Namespace= "http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
  [Elrevia.Delphi.TUnitName("untClasseRetInutNFe")]
  public class TRetInutNFe : untClasseBase.TRetObjetoBase {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class hw : untClasseBase.TRetObjetoBase.fl {
      public hw() {
        FInstanceTypeHandle = typeof(TRetInutNFe).TypeHandle;
        FClassParent = untClasseBase.TRetObjetoBase.fl.wh;
      }
      static hw() {
        ys = new TRetInutNFe.hw();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetInutNFe).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TRetInutNFe();
      }
    }
  }
}
