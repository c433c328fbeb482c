namespace untClasseRetCancNFe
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
    [XmlRoot("retCancNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseRetCancNFe")]
    public partial class TRetCancNFe : TRetObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gh : TRetObjetoBase.fj {
            public gh() {
                FInstanceTypeHandle = typeof(TRetCancNFe).TypeHandle;
                FClassParent = wc;
            }
            
            static gh() {
                xa = new TRetCancNFe.gh();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetCancNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetCancNFe();
            }
        }
    }
    
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetCancNFe")]
    public partial class TRetCancNFeInfCanc {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gi : __na21253d601aa31a4612b438b {
            public gi() {
                FInstanceTypeHandle = typeof(TRetCancNFeInfCanc).TypeHandle;
            }
            
            static gi() {
                xb = new TRetCancNFeInfCanc.gi();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetCancNFeInfCanc).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetCancNFeInfCanc();
            }
        }
    }
}
