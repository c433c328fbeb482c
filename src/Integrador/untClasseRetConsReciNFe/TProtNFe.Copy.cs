#pragma warning disable 1591

namespace untClasseRetConsReciNFe
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using untClasseAssinaturaDigital;
    using System.ComponentModel;
    using Elrevia.Delphi;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("protNFe", Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetConsReciNFe")]
    public class TProtNFe : untClasseBase.TRetObjetoBase
    {
        internal TProtNFeInfProt finfProt;        

        internal SignatureType fsignature;

        internal string fversao;

        [Browsable(false)]
        public TProtNFeInfProt infProt
        {
            get { 
                    return this.finfProt; }
            set { this.finfProt = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        [Browsable(false)]
        public SignatureType Signature
        {
            get { 
                    return this.fsignature; }
            set { this.fsignature = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        [Browsable(false)]
        public string versao
        {
            get { 
                    return this.fversao; }
            set { this.fversao = value; }
        }
    }
}

#pragma warning restore 1591
