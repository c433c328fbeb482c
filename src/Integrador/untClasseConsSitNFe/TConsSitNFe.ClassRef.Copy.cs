namespace untClasseConsSitNFe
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
    [XmlRoot("consSitNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseConsSitNFe")]
    public partial class TConsSitNFe : TObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gf : TObjetoBase.i {
            public gf() {
                FInstanceTypeHandle = typeof(TConsSitNFe).TypeHandle;
                FClassParent = qd;
            }
            
            static gf() {
                wy = new TConsSitNFe.gf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConsSitNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TConsSitNFe();
            }
        }
    }
}
