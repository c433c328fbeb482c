namespace untClasseResNFe
{
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseResNFe")]
    [XmlRoot(Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class resNFe : untClasseBase.TObjetoBase
    {
        internal string fchNFe;
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fxNome;
        
        internal string fie;

        internal string fdhEmi;

        internal string ftpNF;

        internal string fvNF;
        
        internal byte[] fdigVal;
        
        internal string fdhRecbto;
        
        internal string fnProt;
        
        internal string fcSitNFe;
        
        internal string fversao;
        
        [Browsable(false)]
        public string chNFe
        {
            get
            {
                string Result = fchNFe;
                return Result;
            }
            set
            {
                fchNFe = value;
            }
        }
        
        [Browsable(false)]
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        public string Item
        {
            get
            {
                string Result = fitem;
                return Result;
            }
            set
            {
                fitem = value;
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public untClasseBase.TipoDocumento ItemElementName
        {
            get
            {
                untClasseBase.TipoDocumento Result = fitemElementName;
                return Result;
            }
            set
            {
                fitemElementName = value;
            }
        }
        
        [Browsable(false)]
        public string xNome
        {
            get
            {
                string Result = fxNome;
                return Result;
            }
            set
            {
                fxNome = value;
            }
        }
        
        [Browsable(false)]
        public string IE
        {
            get
            {
                string Result = fie;
                return Result;
            }
            set {
                fie = value;
            }
        }

        [Browsable(false)]
        public string dhEmi
        {
            get
            {
                string Result = fdhEmi;
                return Result;
            }
            set
            {
                fdhEmi = value;
            }
        }

        [Browsable(false)]
        public string tpNF
        {
            get
            {
                string Result = ftpNF;
                return Result;
            }
            set
            {
                ftpNF = value;
            }
        }

        [Browsable(false)]
        public string vNF
        {
            get
            {
                string Result = fvNF;
                return Result;
            }
            set
            {
                fvNF = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType="base64Binary")]
        public byte[] digVal
        {
            get
            {
                byte[] Result = fdigVal;
                return Result;
            }
            set
            {
                fdigVal = value;
            }
        }
        
        [Browsable(false)]
        public string dhRecbto
        {
            get
            {
                string Result = fdhRecbto;
                return Result;
            }
            set
            {
                fdhRecbto = value;
            }
        }
        
        [Browsable(false)]
        public string nProt
        {
            get
            {
                string Result = fnProt;
                return Result;
            }
            set
            {
                fnProt = value;
            }
        }
        
        [Browsable(false)]
        public string cSitNFe
        {
            get
            {
                string Result = fcSitNFe;
                return Result;
            }
            set {
                fcSitNFe = value;
            }
        }

        [Browsable(false)]
        [XmlAttribute()]
        public string versao
        {
            get
            {
                string Result = fversao;
                return Result;
            }
            set
            {
                fversao = value;
            }
        }

		static resNFe()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseResNFe.Units.untClasseResNFe).TypeHandle);
		}
    }
}
