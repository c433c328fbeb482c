namespace untClasseEnviNFe {
    using Elrevia.Delphi;
    using System;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoDevol {
        
        internal string fpDevol;
        
        internal TNFeInfNFeDetImpostoDevolIPI fiPI;
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string pDevol {
            get {
				string b;
				b = this.fpDevol;
				return b;
            }
            set {
                this.fpDevol = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeDetImpostoDevolIPI IPI {
            get {
				TNFeInfNFeDetImpostoDevolIPI b;
				b = this.fiPI;
				return b;
            }
            set {
                this.fiPI = value;
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
    }
}
