namespace untClasseProcEvento
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Elrevia.Vcl;
    using Elrevia.Delphi;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("procEventoNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseProcEvento")]
    public class TProcEvento : untClasseBase.TObjetoBase
    {
        
        internal untClasseEnvEvento.TEvento fevento;
        
        internal untClasseRetEnvEvento.TretEvento fretEvento;
        
        internal string fversao;
        
        [System.ComponentModel.Browsable(false)]
        public untClasseEnvEvento.TEvento evento {
            get {
                return this.fevento;
            }
            set {
                this.fevento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public untClasseRetEnvEvento.TretEvento retEvento {
            get {
                return this.fretEvento;
            }
            set {
                this.fretEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao {
            get {
                return this.fversao;
            }
            set {
                this.fversao = value;
            }
        }
    }
}
