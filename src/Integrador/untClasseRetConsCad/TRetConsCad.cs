namespace untClasseRetConsCad {
  [System.Serializable()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Xml.Serialization.XmlType(Namespace= "http://www.portalfiscal.inf.br/nfe")]
  [System.Xml.Serialization.XmlRoot("retConsCad", Namespace= "http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
  [Elrevia.Delphi.TUnitName("untClasseRetConsCad")]
  public class TRetConsCad : untClasseBase.TRetObjetoBase {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ir : untClasseBase.TRetObjetoBase.fl {
      public ir() {
        FInstanceTypeHandle = typeof(TRetConsCad).TypeHandle;
        FClassParent = untClasseBase.TRetObjetoBase.fl.wh;
      }
      static ir() {
        zi = new TRetConsCad.ir();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetConsCad).TypeHandle);
      }
      public virtual object __n44d8890f883820620ec58307() {
        return new TRetConsCad();
      }
    }
  }
}
