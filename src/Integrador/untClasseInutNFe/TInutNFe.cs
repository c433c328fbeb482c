namespace untClasseInutNFe {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [System.Xml.Serialization.XmlRoot("inutNFe", Namespace= "http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
  [Elrevia.Delphi.TUnitName("untClasseInutNFe")]
  public class TInutNFe : untClasseBase.TObjetoBase {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class hu : untClasseBase.TObjetoBase.i {
      public hu() {
        FInstanceTypeHandle = typeof(TInutNFe).TypeHandle;
        FClassParent = untClasseBase.TObjetoBase.i.qg;
      }
      static hu() {
        yq = new TInutNFe.hu();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInutNFe).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TInutNFe();
      }
    }
  }
}
