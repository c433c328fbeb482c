using System;
using System.Xml.Serialization;
using System.ComponentModel;
using untClasseBase;

namespace untClasseSATCFe
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CFe", IsNullable=false)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
    public class TCFe : TObjetoBase
    {
        internal envCFeCFeInfCFe finfCFe;
        internal System.Xml.XmlElement fany;

        [Browsable(false)]
        public envCFeCFeInfCFe infCFe
        {
            get
            {
                envCFeCFeInfCFe ret = this.finfCFe;
                return ret;
            }
            set
            {
                this.finfCFe = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [Browsable(false)]
        public System.Xml.XmlElement Any
        {
            get
            {
                System.Xml.XmlElement ret = this.fany;
                return ret;
            }
            set
            {
                this.fany = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
    public class envCFeCFeInfCFe
    {
        internal envCFeCFeInfCFeIde fide;
        internal envCFeCFeInfCFeEmit femit;
        internal envCFeCFeInfCFeDest fdest;
        internal envCFeCFeInfCFeEntrega fentrega;
        internal envCFeCFeInfCFeDet[] fdet;
        internal envCFeCFeInfCFeTotal ftotal;
        internal envCFeCFeInfCFePgto fpgto;
        internal envCFeCFeInfCFeInfAdic finfAdic;
        internal envCFeCFeInfCFeObsFisco[] fobsFisco;
        internal string fversao;
        internal string fversaoDadosEnt;
        internal string fversaoSB;
        internal string fid;

        [Browsable(false)]
        public envCFeCFeInfCFeIde ide
        {
            get
            {
                envCFeCFeInfCFeIde ret = this.fide;
                return ret;
            }
            set
            {
                this.fide = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeEmit emit
        {
            get
            {
                envCFeCFeInfCFeEmit ret = this.femit;
                return ret;
            }
            set
            {
                this.femit = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeDest dest
        {
            get
            {
                envCFeCFeInfCFeDest ret = this.fdest;
                return ret;
            }
            set
            {
                this.fdest = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeEntrega entrega
        {
            get
            {
                envCFeCFeInfCFeEntrega ret = this.fentrega;
                return ret;
            }
            set
            {
                this.fentrega = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("det")]
        [Browsable(false)]
        public envCFeCFeInfCFeDet[] det
        {
            get
            {
                envCFeCFeInfCFeDet[] ret = this.fdet;
                return ret;
            }
            set
            {
                this.fdet = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeTotal total
        {
            get
            {
                envCFeCFeInfCFeTotal ret = this.ftotal;
                return ret;
            }
            set
            {
                this.ftotal = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFePgto pgto
        {
            get
            {
                envCFeCFeInfCFePgto ret = this.fpgto;
                return ret;
            }
            set
            {
                this.fpgto = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeInfAdic infAdic
        {
            get
            {
                envCFeCFeInfCFeInfAdic ret = this.finfAdic;
                return ret;
            }
            set
            {
                this.finfAdic = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("obsFisco")]
        [Browsable(false)]
        public envCFeCFeInfCFeObsFisco[] obsFisco
        {
            get
            {
                envCFeCFeInfCFeObsFisco[] ret = this.fobsFisco;
                return ret;
            }
            set
            {
                this.fobsFisco = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Browsable(false)]
        public string versao
        {
            get
            {
                string ret = this.fversao;
                return ret;
            }
            set
            {
                this.fversao = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Browsable(false)]
        public string versaoDadosEnt
        {
            get
            {
                string ret = this.fversaoDadosEnt;
                return ret;
            }
            set
            {
                this.fversaoDadosEnt = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Browsable(false)]
        public string versaoSB
        {
            get
            {
                string ret = this.fversaoSB;
                return ret;
            }
            set
            {
                this.fversaoSB = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Browsable(false)]
        public string Id
        {
            get
            {
                string ret = this.fid;
                return ret;
            }
            set
            {
                this.fid = value;
            }
        }

        public void SetaOcorDet(int Tam)
        {
            envCFeCFeInfCFe v = this;
            int i;
            envCFeCFeInfCFeDet[] Matriz;
            int T, x;

            Matriz = v.fdet;
            int T1 = Tam;
            if (Tam < 0)
            {
                T1 = 0;
            }
            envCFeCFeInfCFeDet[] Novo = new envCFeCFeInfCFeDet[T1];
            if (Tam > 0 && Matriz != null)
            {
                T = Matriz.Length;
                if (T > Tam)
                {
                    T = Tam;
                }
                if (T > 0)
                {
                    Array.Copy((Array)Matriz, (Array)Novo, T);
                }
            }
            v.fdet = Novo;
            x = 0;
            i = Tam - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    if (this.det[x] == null)
                    {
                        this.det[x] = new envCFeCFeInfCFeDet();
                    }
                    x++;
                }
                while (x != i);
            }
        }

        public void SetaOcorObsFisco(int Tam)
        {
            envCFeCFeInfCFe v = this;
            int i;
            envCFeCFeInfCFeObsFisco[] Matriz;
            int T, x;

            Matriz = v.fobsFisco;
            int T1 = Tam;
            if (Tam < 0)
            {
                T1 = 0;
            }
            envCFeCFeInfCFeObsFisco[] Novo = new envCFeCFeInfCFeObsFisco[T1];
            if (Tam > 0 && Matriz != null)
            {
                T = Matriz.Length;
                if (T > Tam)
                {
                    T = Tam;
                }
                if (T > 0)
                {
                    Array.Copy((Array)Matriz, (Array)Novo, T);
                }
            }
            v.fobsFisco = Novo;
            x = 0;
            i = Tam - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    if (this.obsFisco[x] == null)
                    {
                        this.obsFisco[x] = new envCFeCFeInfCFeObsFisco();
                    }
                    x++;
                }
                while (x != i);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
    public class envCFeCFeInfCFeIde
    {
        internal string fcUF;
        internal string fcNF;
        internal string fmodelo;
        internal string fnserieSAT;
        internal string fnCFe;
        internal string fdEmi;
        internal string fhEmi;
        internal string fcDV;
        internal string ftpAmb;
        internal string fcNPJ;
        internal string fsignAC;
        internal string fassinaturaQRCODE;
        internal string fnumeroCaixa;

        [Browsable(false)]
        public string cUF
        {
            get
            {
                string ret = this.fcUF;
                return ret;
            }
            set
            {
                this.fcUF = value;
            }
        }

        [Browsable(false)]
        public string cNF
        {
            get
            {
                string ret = this.fcNF;
                return ret;
            }
            set
            {
                this.fcNF = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
        [Browsable(false)]
        public string modelo
        {
            get
            {
                string ret = this.fmodelo;
                return ret;
            }
            set
            {
                this.fmodelo = value;
            }
        }

        [Browsable(false)]
        public string nserieSAT
        {
            get
            {
                string ret = this.fnserieSAT;
                return ret;
            }
            set
            {
                this.fnserieSAT = value;
            }
        }

        [Browsable(false)]
        public string nCFe
        {
            get
            {
                string ret = this.fnCFe;
                return ret;
            }
            set
            {
                this.fnCFe = value;
            }
        }

        [Browsable(false)]
        public string dEmi
        {
            get
            {
                string ret = this.fdEmi;
                return ret;
            }
            set
            {
                this.fdEmi = value;
            }
        }

        [Browsable(false)]
        public string hEmi
        {
            get
            {
                string ret = this.fhEmi;
                return ret;
            }
            set
            {
                this.fhEmi = value;
            }
        }

        [Browsable(false)]
        public string cDV
        {
            get
            {
                string ret = this.fcDV;
                return ret;
            }
            set
            {
                this.fcDV = value;
            }
        }

        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                string ret = this.ftpAmb;
                return ret;
            }
            set
            {
                this.ftpAmb = value;
            }
        }

        [Browsable(false)]
        public string CNPJ
        {
            get
            {
                string ret = this.fcNPJ;
                return ret;
            }
            set
            {
                this.fcNPJ = value;
            }
        }

        [Browsable(false)]
        public string signAC
        {
            get
            {
                string ret = this.fsignAC;
                return ret;
            }
            set
            {
                this.fsignAC = value;
            }
        }

        [Browsable(false)]
        public string assinaturaQRCODE
        {
            get
            {
                string ret = this.fassinaturaQRCODE;
                return ret;
            }
            set
            {
                this.fassinaturaQRCODE = value;
            }
        }

        [Browsable(false)]
        public string numeroCaixa
        {
            get
            {
                string ret = this.fnumeroCaixa;
                return ret;
            }
            set
            {
                this.fnumeroCaixa = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
    public class envCFeCFeInfCFeEmit
    {
        internal string fcNPJ;
        internal string fxNome;
        internal string fxFant;
        internal envCFeCFeInfCFeEmitEnderEmit fenderEmit;
        internal string fie;
        internal string fim;
        internal string fcRegTrib;
        internal string fcRegTribISSQN;
        internal string findRatISSQN;

        internal void Setim(string im)
        {
            this.fim = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(im));
        }

        internal void SetcRegTribISSQN(string cRegTribISSQN)
        {
            this.fcRegTribISSQN = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cRegTribISSQN));
        }

        [Browsable(false)]
        public string CNPJ
        {
            get
            {
                string ret = this.fcNPJ;
                return ret;
            }
            set
            {
                this.fcNPJ = value;
            }
        }

        [Browsable(false)]
        public string xNome
        {
            get
            {
                string ret = this.fxNome;
                return ret;
            }
            set
            {
                this.fxNome = value;
            }
        }

        [Browsable(false)]
        public string xFant
        {
            get
            {
                string ret = this.fxFant;
                return ret;
            }
            set
            {
                this.fxFant = value;
            }
        }

        [Browsable(false)]
        public envCFeCFeInfCFeEmitEnderEmit enderEmit
        {
            get
            {
                envCFeCFeInfCFeEmitEnderEmit ret = this.fenderEmit;
                return ret;
            }
            set
            {
                this.fenderEmit = value;
            }
        }

        [Browsable(false)]
        public string IE
        {
            get
            {
                string ret = this.fie;
                return ret;
            }
            set
            {
                this.fie = value;
            }
        }

        [Browsable(false)]
        public string IM
        {
            get
            {
                string ret = this.fim;
                return ret;
            }
            set
            {
                this.Setim(value);
            }
        }

        [Browsable(false)]
        public string cRegTrib
        {
            get
            {
                string ret = this.fcRegTrib;
                return ret;
            }
            set
            {
                this.fcRegTrib = value;
            }
        }

        [Browsable(false)]
        public string cRegTribISSQN
        {
            get
            {
                string ret = this.fcRegTribISSQN;
                return ret;
            }
            set
            {
                this.SetcRegTribISSQN(value);
            }
        }

        [Browsable(false)]
        public string indRatISSQN
        {
            get
            {
                string ret = this.findRatISSQN;
                return ret;
            }
            set
            {
                this.findRatISSQN = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
    public class envCFeCFeInfCFeEmitEnderEmit
    {
        internal string fxLgr;
        internal string fnro;
        internal string fxCpl;
        internal string fxBairro;
        internal string fxMun;
        internal string fcEP;

        [Browsable(false)]
        public string xLgr
        {
            get
            {
                string ret = this.fxLgr;
                return ret;
            }
            set
            {
                this.fxLgr = value;
            }
        }

        [Browsable(false)]
        public string nro
        {
            get
            {
                string ret = this.fnro;
                return ret;
            }
            set
            {
                this.fnro = value;
            }
        }

        [Browsable(false)]
        public string xCpl
        {
            get
            {
                string ret = this.fxCpl;
                return ret;
            }
            set
            {
                this.fxCpl = value;
            }
        }

        [Browsable(false)]
        public string xBairro
        {
            get
            {
                string ret = this.fxBairro;
                return ret;
            }
            set
            {
                this.fxBairro = value;
            }
        }

        [Browsable(false)]
        public string xMun
        {
            get
            {
                string ret = this.fxMun;
                return ret;
            }
            set
            {
                this.fxMun = value;
            }
        }

        [Browsable(false)]
        public string CEP
        {
            get
            {
                string ret = this.fcEP;
                return ret;
            }
            set
            {
                this.fcEP = value;
            }
        }
    }
}
