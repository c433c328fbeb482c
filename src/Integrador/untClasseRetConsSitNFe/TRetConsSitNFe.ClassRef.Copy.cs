namespace untClasseRetConsSitNFe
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
    [XmlRoot("retConsSitNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseRetConsSitNFe")]
    public partial class TRetConsSitNFe : TRetObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gg : TRetObjetoBase.fj {
            public gg() {
                FInstanceTypeHandle = typeof(TRetConsSitNFe).TypeHandle;
                FClassParent = wc;
            }
            
            static gg() {
                wz = new TRetConsSitNFe.gg();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetConsSitNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetConsSitNFe();
            }
        }
    }
}
