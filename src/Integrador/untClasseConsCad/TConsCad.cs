namespace untClasseConsCad {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [System.Xml.Serialization.XmlRoot("ConsCad", Namespace= "http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
  [Elrevia.Delphi.TUnitName("untClasseConsCad")]
  public class TConsCad : untClasseBase.TObjetoBase {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ip : untClasseBase.TObjetoBase.i {
      public ip() {
        FInstanceTypeHandle = typeof(TConsCad).TypeHandle;
        FClassParent = untClasseBase.TObjetoBase.i.qg;
      }
      static ip() {
        zg = new TConsCad.ip();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConsCad).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TConsCad();
      }
    }
  }
}
