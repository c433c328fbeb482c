namespace untClasseProcEvento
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
    [XmlRoot("procEventoNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseProcEvento")]
    public partial class TProcEvento : TObjetoBase {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class gj : TObjetoBase.i {
            public gj() {
                FInstanceTypeHandle = typeof(TProcEvento).TypeHandle;
                FClassParent = qd;
            }
            
            static gj() {
                xc = new TProcEvento.gj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcEvento).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TProcEvento();
            }
        }
    }
}
