namespace untClasseEnvEvento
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
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEvento : TObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gk : TObjetoBase.i {
            public gk() {
                FInstanceTypeHandle = typeof(TEvento).TypeHandle;
                FClassParent = qd;
            }
            
            static gk() {
                xd = new TEvento.gk();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEvento).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEvento();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEvento {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gl : __na21253d601aa31a4612b438b {
            public gl() {
                FInstanceTypeHandle = typeof(TEventoInfEvento).TypeHandle;
            }
            
            static gl() {
                xe = new TEventoInfEvento.gl();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventoInfEvento).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEventoInfEvento();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEvento {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gm : __na21253d601aa31a4612b438b {
            public gm() {
                FInstanceTypeHandle = typeof(TEventoInfEventoDetEvento).TypeHandle;
            }
            
            static gm() {
                xf = new TEventoInfEventoDetEvento.gm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventoInfEventoDetEvento).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEventoInfEventoDetEvento();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogCredPresOper {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gn : __na21253d601aa31a4612b438b {
            public gn() {
                FInstanceTypeHandle = typeof(TEventoInfEventoDetEventogCredPresOper).TypeHandle;
            }
            
            static gn() {
                xg = new TEventoInfEventoDetEventogCredPresOper.gn();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventoInfEventoDetEventogCredPresOper).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEventoInfEventoDetEventogCredPresOper();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogCredPresOpergIBSCredPres {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class go : __na21253d601aa31a4612b438b {
            public go() {
                FInstanceTypeHandle = typeof(TEventoInfEventoDetEventogCredPresOpergIBSCredPres).TypeHandle;
            }
            
            static go() {
                xh = new TEventoInfEventoDetEventogCredPresOpergIBSCredPres.go();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventoInfEventoDetEventogCredPresOpergIBSCredPres).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEventoInfEventoDetEventogCredPresOpergIBSCredPres();
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogCredPresOpergCBSCredPres {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gp : __na21253d601aa31a4612b438b {
            public gp() {
                FInstanceTypeHandle = typeof(TEventoInfEventoDetEventogCredPresOpergCBSCredPres).TypeHandle;
            }
            
            static gp() {
                xi = new TEventoInfEventoDetEventogCredPresOpergCBSCredPres.gp();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEventoInfEventoDetEventogCredPresOpergCBSCredPres).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TEventoInfEventoDetEventogCredPresOpergCBSCredPres();
            }
        }
    }
}
