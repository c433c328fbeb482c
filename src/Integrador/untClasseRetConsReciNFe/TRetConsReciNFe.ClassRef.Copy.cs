namespace untClasseRetConsReciNFe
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
    [XmlRoot("retConsReciNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseRetConsReciNFe")]
    public partial class TRetConsReciNFe : TRetObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gd : TRetObjetoBase.fj {
            public gd() {
                FInstanceTypeHandle = typeof(TRetConsReciNFe).TypeHandle;
                FClassParent = wc;
            }
            
            static gd() {
                ww = new TRetConsReciNFe.gd();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetConsReciNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetConsReciNFe();
            }
        }
    }
}
