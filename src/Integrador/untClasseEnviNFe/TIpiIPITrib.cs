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
    public class TIpiIPITrib {
        
        internal string fcST;
        
        internal string[] fitems;
        
        internal TributacaoIPI[] fitemsElementName;
        
        internal string fvIPI;
        #pragma warning disable
        internal void SetcST(string cST) {
            TIpiIPITrib ie = this;
            ie.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetvIPI(string vIPI) {
            TIpiIPITrib ie = this;
            ie.fvIPI = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIPI);
        }
        
        public void SetaOcorItems(int Tam) {
            TIpiIPITrib ie = this;
			string[] b;
			b = ie.fitems;
			int @if;
			@if = Tam;
			if (Tam < 0) {
				@if = 0;
			}
			string[] im;
			im = new string[@if];
			string[] e;
			e = im;
			int @as;
			if (Tam > 0 && b != null) {
				if ((@as = b.Length) > Tam) {
					@as = Tam;
				}
				if (@as > 0) {
					Array.Copy(b, e, @as);
				}
			}
			ie.fitems = im;
			TIpiIPITrib @is = this;
			TributacaoIPI[] by;
			by = @is.fitemsElementName;
			int on;
			on = Tam;
			if (Tam < 0) {
				on = 0;
			}
			TributacaoIPI[] @or;
			@or = new TributacaoIPI[on];
			TributacaoIPI[] @do;
			@do = @or;
			if (Tam > 0 && by != null) {
				int id;
				if ((id = by.Length) > Tam) {
					id = Tam;
				}
				if (id > 0) {
					Array.Copy(by, @do, id);
				}
			}
			@is.fitemsElementName = @or;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pIPI", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("qUnid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vUnid", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.ComponentModel.Browsable(false)]
        public string[] Items {
            get {
				string[] b;
				b = this.fitems;
				return b;
            }
            set {
                this.fitems = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public TributacaoIPI[] ItemsElementName {
            get {
				TributacaoIPI[] b;
				b = this.fitemsElementName;
				return b;
            }
            set {
                this.fitemsElementName = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vIPI {
            get {
				string b;
				b = this.fvIPI;
				return b;
            }
            set {
                this.SetvIPI(value);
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
