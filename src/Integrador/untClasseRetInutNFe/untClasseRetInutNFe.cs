namespace untClasseRetInutNFe
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using System;
    using Elrevia.Delphi;
    using Elrevia.Delphi.System;

    [Serializable]
    [XmlRoot("retInutNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [GeneratedCode("xsd", "2.0.50727.42"), DesignerCategory("code"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe"), DebuggerStepThrough(), Elrevia.Delphi.TUnitNameAttribute("untClasseRetInutNFe")]
    public class TRetInutNFe : untClasseBase.TRetObjetoBase
    {
        
        internal TRetInutNFeInfInut finfInut;
        
        internal string fversao;
        
        [Browsable(false)]
        public TRetInutNFeInfInut infInut
        {
            get
            {
                TRetInutNFeInfInut tempResult = this.finfInut;
                return tempResult;
            }
            set
            {
                this.finfInut = value;
            }
        }
        
        [XmlAttribute(DataType="token"), Browsable(false)]
        public string versao
        {
            get
            {
                string tempResult = this.fversao;
                return tempResult;
            }
            set
            {
                this.fversao = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42"), DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), DebuggerStepThrough(), Elrevia.Delphi.TUnitNameAttribute("untClasseRetInutNFe")]
    public class TRetInutNFeInfInut
    {
        
        internal string ftpAmb;
        
        internal string fverAplic;
        
        internal string fcStat;
        
        internal string fxMotivo;
        
        internal string fcUF;
        
        internal string fano;
        
        internal string fcNPJ;
        
        internal string fmodelo;
        
        internal string fserie;
        
        internal string fnNFIni;
        
        internal string fnNFFin;
        
        internal System.DateTime fdhRecbto;
        
        internal bool fdhRecbtoSpecified;
        
        internal string fnProt;
        
        internal string fid;

        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                string tempResult = this.ftpAmb;
                return tempResult;
            }
            set
            {
                this.ftpAmb = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string verAplic
        {
            get
            {
                string tempResult = this.fverAplic;
                return tempResult;
            }
            set
            {
                this.fverAplic = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string cStat
        {
            get
            {
                string tempResult = this.fcStat;
                return tempResult;
            }
            set
            {
                this.fcStat = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string xMotivo
        {
            get
            {
                string tempResult = this.fxMotivo;
                return tempResult;
            }
            set
            {
                this.fxMotivo = value;
            }
        }
        
        [Browsable(false)]
        public string cUF
        {
            get
            {
                string tempResult = this.fcUF;
                return tempResult;
            }
            set
            {
                this.fcUF = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string ano
        {
            get
            {
                string tempResult = this.fano;
                return tempResult;
            }
            set
            {
                this.fano = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string CNPJ
        {
            get
            {
                string tempResult = this.fcNPJ;
                return tempResult;
            }
            set
            {
                this.fcNPJ = value;
            }
        }
        
        [Browsable(false), XmlElement("mod", DataType="token")]
        public string modelo
        {
            get
            {
                string tempResult = this.fmodelo;
                return tempResult;
            }
            set
            {
                this.fmodelo = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string serie
        {
            get
            {
                string tempResult = this.fserie;
                return tempResult;
            }
            set
            {
                this.fserie = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string nNFIni
        {
            get
            {
                string tempResult = this.fnNFIni;
                return tempResult;
            }
            set
            {
                this.fnNFIni = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string nNFFin
        {
            get
            {
                string tempResult = this.fnNFFin;
                return tempResult;
            }
            set
            {
                this.fnNFFin = value;
            }
        }
        
        [Browsable(false)]
        public System.DateTime dhRecbto
        {
            get
            {
                System.DateTime tempResult = this.fdhRecbto;
                return tempResult;
            }
            set
            {
                this.fdhRecbto = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool dhRecbtoSpecified
        {
            get
            {
                bool tempResult = this.fdhRecbtoSpecified;
                return tempResult;
            }
            set
            {
                this.fdhRecbtoSpecified = value;
            }
        }
        
        [Browsable(false), XmlElement(DataType="token")]
        public string nProt
        {
            get
            {
                string tempResult = this.fnProt;
                return tempResult;
            }
            set
            {
                this.fnProt = value;
            }
        }
        
        [Browsable(false), XmlAttribute(DataType="ID")]
        public string Id
        {
            get
            {
                string tempResult = this.fid;
                return tempResult;
            }
            set
            {
                this.fid = value;
            }
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(Elrevia.Delphi.MethodKind.ClassMethod)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
