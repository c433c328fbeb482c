namespace untClasseRetEnvNFe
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
    [XmlRoot("retEnviNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseRetEnvNFe")]
    public partial class TRetEnviNFe : TRetObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fz : TRetObjetoBase.fj {
            public fz() {
                FInstanceTypeHandle = typeof(TRetEnviNFe).TypeHandle;
                FClassParent = wc;
            }
            
            static fz() {
                ws = new TRetEnviNFe.fz();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetEnviNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetEnviNFe();
            }
        }
    }
    
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetEnvNFe")]
    public partial class TRetEnviNFeInfRec {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ga : __na21253d601aa31a4612b438b {
            public ga() {
                FInstanceTypeHandle = typeof(TRetEnviNFeInfRec).TypeHandle;
            }
            
            static ga() {
                wt = new TRetEnviNFeInfRec.ga();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRetEnviNFeInfRec).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRetEnviNFeInfRec();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType("protNFe", Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetEnvNFe")]
    public partial class TProtNFe : TRetObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gb : TRetObjetoBase.fj {
            public gb() {
                FInstanceTypeHandle = typeof(TProtNFe).TypeHandle;
                FClassParent = wc;
            }
            
            static gb() {
                wu = new TProtNFe.gb();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProtNFe).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TProtNFe();
            }
        }
    }
    
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetEnvNFe")]
    public partial class TProtNFeInfProt {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gc : __na21253d601aa31a4612b438b {
            public gc() {
                FInstanceTypeHandle = typeof(TProtNFeInfProt).TypeHandle;
            }
            
            static gc() {
                wv = new TProtNFeInfProt.gc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProtNFeInfProt).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TProtNFeInfProt();
            }
        }
    }
}
