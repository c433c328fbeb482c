namespace untClasseEnviNFe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFref : object {
        
        internal object fitem;
        
        internal untClasseBase.TipoReferencia fitemElementName;
        
        [System.Xml.Serialization.XmlElementAttribute("refCTe", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("refECF", typeof(TNFeInfNFeIdeNFrefRefECF))]
        [System.Xml.Serialization.XmlElementAttribute("refNF", typeof(TNFeInfNFeIdeNFrefRefNF))]
        [System.Xml.Serialization.XmlElementAttribute("refNFP", typeof(TNFeInfNFeIdeNFrefRefNFP))]
        [System.Xml.Serialization.XmlElementAttribute("refNFe", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.Browsable(false)]
        public object Item {
            get {
                return this.fitem;
            }
            set {
                this.fitem = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public untClasseBase.TipoReferencia ItemElementName {
            get {
                return this.fitemElementName;
            }
            set {
                this.fitemElementName = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefECF : object {
        
        internal string fmod;
        
        internal string fnECF;
        
        internal string fnCOO;
        
        internal void setmodelo(string Modelo) {
            this.fmod = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(Modelo));
        }

        internal void setnECF(string nECF) {
            this.fnECF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nECF));
        }

        internal void setnCOO(string nCOO) {
            this.fnCOO = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCOO));
        }

        [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string modelo {
            get {
                return this.fmod;
            }
            set {
                setmodelo(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string nECF {
            get {
                return this.fnECF;
            }
            set {
                setnECF(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string nCOO {
            get {
                return this.fnCOO;
            }
            set {
                setnCOO(value);
                
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNF : object {
        
        internal string fcUF;
        
        internal string faAMM;
        
        internal string fcNPJ;
        
        internal string fmodelo;
        
        internal string fserie;
        
        internal string fnNF;
        
        internal void SetcUF(string cUF) {
            this.fcUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cUF.ToUpper());
        }

        internal void SetaAMM(string aAMM) {
            this.faAMM = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(aAMM);
        }

        internal void SetcNPJ(string cNPJ) {
            this.fcNPJ = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJ);
        }

        internal void Setmod(string modelo) {
            this.fmodelo = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modelo);
        }

        internal void Setserie(string serie) {
            this.fserie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(serie);
        }

        internal void SetnNF(string nNF) {
            this.fnNF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nNF);
        }

        [System.ComponentModel.Browsable(false)]
        public string cUF {
            get {
                return this.fcUF;
            }
            set {
                SetcUF(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string AAMM {
            get {
                return this.faAMM;
            }
            set {
                SetaAMM(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string CNPJ {
            get {
                return this.fcNPJ;
            }
            set {
                SetcNPJ(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string modelo {
            get {
                return this.fmodelo;
            }
            set {
                Setmod(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string serie {
            get {
                return this.fserie;
            }
            set {
                Setserie(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string nNF {
            get {
                return this.fnNF;
            }
            set {
                SetnNF(value);
                
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNFP : object {
        
        internal string fcUF;
        
        internal string faAMM;
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fie;
        
        internal string fmod;
        
        internal string fserie;
        
        internal string fnNF;
        
        internal void SetcUF(string cUF) {
            this.fcUF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cUF));
        }

        internal void SetaAMM(string AAMM) {
            this.faAMM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(AAMM));
        }

        internal void Setitem(string Item) {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(Item));
        }

        internal void Setie(string IE) {
            this.fie = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(IE));
        }

        internal void Setmodelo(string Modelo) {
            this.fmod = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(Modelo);
        }

        internal void Setserie(string Serie) {
            this.fserie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(Serie);
        }

        internal void SetnNF(string nNF) {
            this.fnNF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nNF));
        }

        [System.ComponentModel.Browsable(false)]
        public string cUF {
            get {
                return this.fcUF;
            }
            set {
                SetcUF(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string AAMM {
            get {
                return this.faAMM;
            }
            set {
                SetaAMM(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.Browsable(false)]
        public string Item {
            get {
                return this.fitem;
            }
            set {
                Setitem(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                return this.fitemElementName;
            }
            set {
                this.fitemElementName = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string IE {
            get {
                return this.fie;
            }
            set {
                Setie(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string modelo {
            get {
                return this.fmod;
            }
            set {
                Setmodelo(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string serie {
            get {
                return this.fserie;
            }
            set {
                Setserie(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string nNF {
            get {
                return this.fnNF;
            }
            set {
                SetnNF(value);
                
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TCompraGov : object {
        
        internal string ftpEnteGov;
        
        internal string fpRedutor;
        
        internal string ftpOperGov;
        
        internal string[] frefDFeAnt;
        
        internal void SettpEnteGov(string tpEnteGov) {
            this.ftpEnteGov = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpEnteGov));
        }

        internal void SetpRedutor(string pRedutor) {
            this.fpRedutor = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedutor));
        }

        internal void SettpOperGov(string tpOperGov) {
            this.ftpOperGov = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpOperGov));
        }

        [System.ComponentModel.Browsable(false)]
        public string tpEnteGov {
            get {
                return this.ftpEnteGov;
            }
            set {
                SettpEnteGov(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedutor {
            get {
                return this.fpRedutor;
            }
            set {
                SetpRedutor(value);
                
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string tpOperGov {
            get {
                return this.ftpOperGov;
            }
            set {
                SettpOperGov(value);
                
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("refDFeAnt")]
        [System.ComponentModel.Browsable(false)]
        public string[] refDFeAnt {
            get {
                return this.frefDFeAnt;
            }
            set {
                this.frefDFeAnt = value;
                
            }
        }
        
        public void SetaOcorrefDFeAnt(int Tam) {
            if ((Tam > 0)) {
                string[] Anterior = this.frefDFeAnt;
                string[] Novo = new string[Tam];
                if ((Anterior != null)) {
                    int Copiar = System.Math.Min(Anterior.Length, Tam);
                    if ((Copiar > 0)) {
                        System.Array.Copy(Anterior, Novo, Copiar);
                    }
                }
                this.frefDFeAnt = Novo;
                for (int Indice = ((Anterior != null) ? System.Math.Min(Anterior.Length, Tam) : 0); (Indice < Tam); Indice = (Indice + 1)) {
                    this.frefDFeAnt[Indice] = untTrataStrings.Units.untTrataStrings.VerificaNulo("");
                }
            }
        }
    }
}
