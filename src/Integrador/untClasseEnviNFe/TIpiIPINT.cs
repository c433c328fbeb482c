namespace untClasseEnviNFe {
    using Elrevia.Delphi;
    using System;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitName("untClasseEnviNFe")]
    public class TIpiIPINT {
        
        internal string fcST;
        #pragma warning disable
        internal void SetcST(string cST) {
            TIpiIPINT ie = this;
            ie.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string CST {
            get {
				string b;
				b = this.fcST;
				return b;
            }
            set {
                this.SetcST(value);
            }
        }
        #pragma warning restore
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
    }
}
