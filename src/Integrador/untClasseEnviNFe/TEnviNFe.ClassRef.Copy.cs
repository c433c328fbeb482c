namespace untClasseEnviNFe
{
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using untClasseBase;
    using Elrevia.Delphi;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("enviNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseEnviNFe")]
    public partial class TEnviNFe : TObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ge : TObjetoBase.i {
            public ge() {
                FInstanceTypeHandle = typeof(TEnviNFe).TypeHandle;
                FClassParent = qd;
            }
            
            static ge() {
                wx = new TEnviNFe.ge();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEnviNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEnviNFe();
            }
        }
    }
}
