using untTrataStrings.Units;
namespace untClasseEnviNFe
{

    #pragma warning disable 1591

    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobr
    {
        internal TNFeInfNFeCobrFat ffat;
        internal TNFeInfNFeCobrDup[] fdup;

        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeCobrFat fat
        {
            get
            {
                TNFeInfNFeCobrFat result = this.ffat;
                return result;
            }
            set
            {
                this.ffat = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("dup")]
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeCobrDup[] dup
        {
            get
            {
                TNFeInfNFeCobrDup[] result = this.fdup;
                return result;
            }
            set
            {
                this.fdup = value;
            }
        }
        public void SetOcorDup(int Tam)
        {
            TNFeInfNFeCobrDup[] novoArray = new TNFeInfNFeCobrDup[Tam < 0 ? 0 : Tam];
            if ((Tam > 0) && (this.fdup != null))
                System.Array.Copy(this.fdup, novoArray, System.Math.Min(this.fdup.Length, Tam));
            this.fdup = novoArray;
            for (int i = 0; i < Tam; i++)
                this.dup[i] = new TNFeInfNFeCobrDup();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrFat
    {
        internal string fnFat;
        internal string fvOrig;
        internal string fvDesc;
        internal string fvLiq;

        internal void SetnFat(string nFat)
        {
            this.fnFat = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nFat);
            if (this.fnFat == "")
                this.fnFat = null;
        }

        internal void SetvOrig(string vOrig)
        {
            this.fvOrig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOrig);
            if (this.fvOrig == "")
                this.fvOrig = null;
        }

        internal void SetvDesc(string vDesc)
        {
            this.fvDesc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDesc);
            if (this.fvDesc == "")
                this.fvDesc = null;
        }

        internal void SetvLiq(string vLiq)
        {
            this.fvLiq = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vLiq);
            if (this.fvLiq == "")
                this.fvLiq = null;
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string nFat
        {
            get
            {
                string result = this.fnFat;
                return result;
            }
            set
            {
                this.SetnFat(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vOrig
        {
            get
            {
                string result = this.fvOrig;
                return result;
            }
            set
            {
                this.SetvOrig(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vDesc
        {
            get
            {
                string result = this.fvDesc;
                return result;
            }
            set
            {
                this.SetvDesc(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vLiq
        {
            get
            {
                string result = this.fvLiq;
                return result;
            }
            set
            {
                this.SetvLiq(value);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrDup
    {
        internal string fnDup;
        internal string fdVenc;
        internal string fvDup;

        internal void SetnDup(string nDup)
        {
            this.fnDup = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDup));
        }

        internal void SetvDup(string vDup)
        {
            this.fvDup = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDup));
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string nDup
        {
            get
            {
                string result = this.fnDup;
                return result;
            }
            set
            {
                this.SetnDup(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string dVenc
        {
            get
            {
                string result = this.fdVenc;
                return result;
            }
            set
            {
                this.fdVenc = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vDup
        {
            get
            {
                string result = this.fvDup;
                return result;
            }
            set
            {
                this.SetvDup(value);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePag
    {
        internal TNFeInfNFePagDetPag[] fdetPag;
        internal string fvTroco;

        internal void SetvTroco(string vTroco)
        {
            this.fvTroco = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTroco));
        }

        [System.Xml.Serialization.XmlElementAttribute("detPag")]
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFePagDetPag[] detPag
        {
            get
            {
                TNFeInfNFePagDetPag[] result = this.fdetPag;
                return result;
            }
            set
            {
                this.fdetPag = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vTroco
        {
            get
            {
                string result = this.fvTroco;
                return result;
            }
            set
            {
                this.SetvTroco(value);
            }
        }

        public void SetaOcordetPag(int Tam)
        {
            TNFeInfNFePagDetPag[] novoArray = new TNFeInfNFePagDetPag[Tam < 0 ? 0 : Tam];
            if ((Tam > 0) && (this.fdetPag != null))
                System.Array.Copy(this.fdetPag, novoArray, System.Math.Min(this.fdetPag.Length, Tam));
            this.fdetPag = novoArray;
            for (int i = 0; i < Tam; i++)
                this.detPag[i] = new TNFeInfNFePagDetPag();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePagDetPag
    {
        internal string findPag;
        internal string ftPag;
        internal string fxPag;
        internal string fvPag;
        internal string fdPag;
        internal string fcNPJPag;
        internal string fuFPag;
        internal TNFeInfNFePagDetPagCard fcard;

        internal void SetxPag(string xPag)
        {
            this.fxPag = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPag));
        }

        internal void SetdPag(string dPag)
        {
            this.fdPag = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dPag));
        }

        internal void SetcNPJPag(string CNPJPag)
        {
            this.fcNPJPag = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(CNPJPag));
        }

        internal void SetuFPag(string uFPag)
        {
            this.fuFPag = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFPag));
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string indPag
        {
            get
            {
                string result = this.findPag;
                return result;
            }
            set
            {
                this.findPag = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string tPag
        {
            get
            {
                string result = this.ftPag;
                return result;
            }
            set
            {
                this.ftPag = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string xPag
        {
            get
            {
                string result = this.fxPag;
                return result;
            }
            set
            {
                this.SetxPag(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string vPag
        {
            get
            {
                string result = this.fvPag;
                return result;
            }
            set
            {
                this.fvPag = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string dPag
        {
            get
            {
                string result = this.fdPag;
                return result;
            }
            set
            {
                this.SetdPag(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string CNPJPag
        {
            get
            {
                string result = this.fcNPJPag;
                return result;
            }
            set
            {
                this.SetcNPJPag(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string UFPag
        {
            get
            {
                string result = this.fuFPag;
                return result;
            }
            set
            {
                this.SetuFPag(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFePagDetPagCard card
        {
            get
            {
                TNFeInfNFePagDetPagCard result = this.fcard;
                return result;
            }
            set
            {
                this.fcard = value;
            }
        }
    }

    #pragma warning restore 1591
}
