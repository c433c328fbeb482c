using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace untClasseEnviNFe
{
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TNFeInfNFe
    {
        internal TNFeInfNFeIde fide;
        internal TNFeInfNFeEmit femit;
        internal TNFeInfNFeAvulsa favulsa;
        internal TNFeInfNFeDest fdest;
        internal TLocal fretirada;
        internal TLocal fentrega;
        internal TNFeInfNFeAutXML[] fautXML;
        internal TNFeInfNFeDet[] fdet;
        internal TNFeInfNFeTotal ftotal;
        internal TNFeInfNFeTransp ftransp;
        internal TNFeInfNFeCobr fcobr;
        internal TNFeInfNFePag fpag;
        internal TNFeInfNFeInfIntermed finfIntermed;
        internal TPgtoVincGPgto[] fgPgtoVinc;
        internal TNFeInfNFeInfAdic finfAdic;
        internal TNFeInfNFeExporta fexporta;
        internal TNFeInfNFeCompra fcompra;
        internal TNFeInfNFeCana fcana;
        internal TInfRespTec finfRespTec;
        internal TNFeInfNFeAgropecuario fagropecuario;
        internal string fversao;
        internal string fid;

        internal void Setversao(String versao)
        {
            fversao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(versao);
        }

        internal void Setid(String id)
        {
            fid = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(id);
        }

        [Browsable(false)]
        public TNFeInfNFeIde ide
        {
            get
            {
                return this.fide;
            }
            set
            {
                this.fide = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeEmit emit
        {
            get
            {
                return this.femit;
            }
            set
            {
                this.femit = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeAvulsa avulsa
        {
            get
            {
                return this.favulsa;
            }
            set
            {
                this.favulsa = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeDest dest
        {
            get
            {
                return this.fdest;
            }
            set
            {
                this.fdest = value;
            }
        }

        [Browsable(false)]
        public TLocal retirada
        {
            get
            {
                return this.fretirada;
            }
            set
            {
                this.fretirada = value;
            }
        }

        [Browsable(false)]
        public TLocal entrega
        {
            get
            {
                return this.fentrega;
            }
            set
            {
                this.fentrega = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("autXML")]
        public TNFeInfNFeAutXML[] autXML
        {
            get
            {
                return this.fautXML;
            }
            set
            {
                this.fautXML = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("det")]
        public TNFeInfNFeDet[] det
        {
            get
            {
                return this.fdet;
            }
            set
            {
                this.fdet = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeTotal total
        {
            get
            {
                return this.ftotal;
            }
            set
            {
                this.ftotal = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeTransp transp
        {
            get
            {
                return this.ftransp;
            }
            set
            {
                this.ftransp = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeCobr cobr
        {
            get
            {
                return this.fcobr;
            }
            set
            {
                this.fcobr = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("pag")]
        public TNFeInfNFePag pag
        {
            get
            {
                return this.fpag;
            }
            set
            {
                this.fpag = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeInfIntermed infIntermed
        {
            get
            {
                return this.finfIntermed;
            }
            set
            {
                this.finfIntermed = value;
            }
        }

        [Browsable(false)]
        public TPgtoVincGPgto[] gPgtoVinc
        {
            get
            {
                return this.fgPgtoVinc;
            }
            set
            {
                this.fgPgtoVinc = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeInfAdic infAdic
        {
            get
            {
                return this.finfAdic;
            }
            set
            {
                this.finfAdic = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeExporta exporta
        {
            get
            {
                return this.fexporta;
            }
            set
            {
                this.fexporta = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeCompra compra
        {
            get
            {
                return this.fcompra;
            }
            set
            {
                this.fcompra = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeCana cana
        {
            get
            {
                return this.fcana;
            }
            set
            {
                this.fcana = value;
            }
        }

        [Browsable(false)]
        public TInfRespTec infRespTec
        {
            get
            {
                return this.finfRespTec;
            }
            set
            {
                this.finfRespTec = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeAgropecuario agropecuario
        {
            get
            {
                return this.fagropecuario;
            }
            set
            {
                this.fagropecuario = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string versao
        {
            get
            {
                return this.fversao;
            }
            set
            {
                this.Setversao(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return this.fid;
            }
            set
            {
                this.Setid(value);
            }
        }

        public void SetaOcorAutXml(int Tam)
        {
            TNFeInfNFe with_1 = this;
            int I;
            int stop;
            TNFeInfNFeAutXML[] vDim = with_1.fautXML;
            int NewTam;
            int CopyTam;
            NewTam = Tam;
            if (Tam < 0)
                NewTam = 0;
            TNFeInfNFeAutXML[] NewDim = new TNFeInfNFeAutXML[NewTam];
            TNFeInfNFeAutXML[] copyArray = NewDim;
            if (Tam > 0)
            {
                if (vDim != null)
                {
                    CopyTam = vDim.Length;
                    if (CopyTam > Tam)
                        CopyTam = Tam;
                    if (CopyTam > 0)
                    {
                        Array.Copy(vDim, copyArray, CopyTam);
                    }
                }
            }

            with_1.fautXML = NewDim;
            stop = Tam - 1;
            for (I = 0; I <= stop; I++)
            {
                autXML[I] = new TNFeInfNFeAutXML();
            }
        }

        public void SetaOcorDet(int Tam)
        {
            TNFeInfNFe with_1 = this;
            int I;
            int stop;
            TNFeInfNFeDet[] vDim = with_1.fdet;
            int NewTam;
            int CopyTam;
            NewTam = Tam;
            if (Tam < 0)
                NewTam = 0;
            TNFeInfNFeDet[] NewDim = new TNFeInfNFeDet[NewTam];
            TNFeInfNFeDet[] copyArray = NewDim;
            if (Tam > 0)
            {
                if (vDim != null)
                {
                    CopyTam = vDim.Length;
                    if (CopyTam > Tam)
                        CopyTam = Tam;
                    if (CopyTam > 0)
                    {
                        Array.Copy(vDim, copyArray, CopyTam);
                    }
                }
            }

            with_1.fdet = NewDim;
            stop = Tam - 1;
            for (I = 0; I <= stop; I++)
            {
                det[I] = new TNFeInfNFeDet();
            }
        }

        public void SetaOcorgPgtoVinc(int Tam)
        {
            TNFeInfNFe with_1 = this;
            int I;
            int stop;
            TPgtoVincGPgto[] vDim = with_1.fgPgtoVinc;
            int NewTam;
            int CopyTam;
            NewTam = Tam;
            if (Tam < 0)
                NewTam = 0;
            TPgtoVincGPgto[] NewDim = new TPgtoVincGPgto[NewTam];
            TPgtoVincGPgto[] copyArray = NewDim;
            if (Tam > 0)
            {
                if (vDim != null)
                {
                    CopyTam = vDim.Length;
                    if (CopyTam > Tam)
                        CopyTam = Tam;
                    if (CopyTam > 0)
                    {
                        Array.Copy(vDim, copyArray, CopyTam);
                    }
                }
            }

            with_1.fgPgtoVinc = NewDim;
            stop = Tam - 1;
            for (I = 0; I <= stop; I++)
            {
                gPgtoVinc[I] = new TPgtoVincGPgto();
            }
        }
    }

    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TNFeInfNFeIde
    {
        internal string fcUF;
        internal string fcNF;
        internal string fnatOp;
        internal string fmodelo;
        internal string fserie;
        internal string fnNF;
        internal string fdhEmi;
        internal string fdhSaiEnt;
        internal string fdPrevEntrega;
        internal string ftpNF;
        internal string fidDest;
        internal string fcMunFG;
        internal string fcMunFGIBS;
        internal string ftpImp;
        internal string ftpEmis;
        internal string fcDV;
        internal string ftpAmb;
        internal string ffinNFe;
        internal string ftpNFDebito;
        internal bool ftpNFDebitoSpecified;
        internal string ftpNFCredito;
        internal bool ftpNFCreditoSpecified;
        internal string findFinal;
        internal string findPres;
        internal string findIntermed;
        internal bool findIntermedFieldSpecified;
        internal string fcIndOp;
        internal string fprocEmi;
        internal string fverProc;
        internal string fdhCont;
        internal string fxJust;
        internal TNFeInfNFeIdeNFref[] fnFref;
        internal TCompraGov fgCompraGov;
        internal string[] fgPagAntecipado;

        internal void SetcUF(String cUF)
        {
            fcUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cUF.ToUpper());
        }

        internal void SetcNF(String cNF)
        {
            fcNF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNF));
        }

        internal void SetnatOP(String natOP)
        {
            fnatOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(natOP);
        }

        internal void Setmod(String modelo)
        {
            fmodelo = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modelo);
        }

        internal void Setserie(String serie)
        {
            fserie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(serie);
        }

        internal void SetnNF(String nNF)
        {
            int _num = SysUtils.StrToInt(SysUtils.Trim(nNF));

            fnNF = SysUtils.IntToStr(_num);
        }

        internal void SetdhEmi(String dhEmi)
        {
            fdhEmi = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhEmi));
        }

        internal void SetdhSaiEnt(String dhSaiEnt)
        {
            fdhSaiEnt = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhSaiEnt));
        }

        internal void SetdPrevEntrega(String dPrevEntrega)
        {
            fdPrevEntrega = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dPrevEntrega));
        }

        internal void SettpNF(String tpNF)
        {
            ftpNF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpNF);
        }

        internal void SetidDest(String idDest)
        {
            fidDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(idDest);
        }

        internal void SetcMunFG(String cMunFG)
        {
            fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG);
        }

        internal void SetcMunFGIBS(String cMunFGIBS)
        {
            fcMunFGIBS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFGIBS));
        }

        internal void SettpImp(String tpImp)
        {
            ftpImp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpImp);
        }

        internal void SettpEmis(String tpEmis)
        {
            ftpEmis = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpEmis);
        }

        internal void SetcDV(String cDV)
        {
            fcDV = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cDV);
        }

        internal void SettpAmb(String tpAmb)
        {
            ftpAmb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpAmb);
        }

        internal void SetfinNFe(String finNFe)
        {
            ffinNFe = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(finNFe);
        }

        internal void SetindFinal(String indFinal)
        {
            findFinal = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indFinal);
        }

        internal void SetindPres(String indPres)
        {
            findPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indPres);
        }

        internal void SetindIntermed(String indIntermed)
        {
            findIntermed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indIntermed);
        }

        internal void SetcIndOp(String cIndOp)
        {
            fcIndOp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cIndOp));
        }

        internal void SetprocEmi(String procEmi)
        {
            fprocEmi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(procEmi);
        }

        internal void SetverProc(String verProc)
        {
            fverProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(verProc);
        }

        internal void SetdhCont(String dhCont)
        {
            fdhCont = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhCont));
        }

        internal void SetxJust(String xJust)
        {
            fxJust = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xJust));
        }

        [Browsable(false)]
        public string cUF
        {
            get
            {
                return this.fcUF;
            }
            set
            {
                this.SetcUF(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cNF
        {
            get
            {
                return this.fcNF;
            }
            set
            {
                this.SetcNF(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string natOp
        {
            get
            {
                return this.fnatOp;
            }
            set
            {
                this.SetnatOP(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("mod", DataType = "token")]
        public string modelo
        {
            get
            {
                return this.fmodelo;
            }
            set
            {
                this.Setmod(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serie
        {
            get
            {
                return this.fserie;
            }
            set
            {
                this.Setserie(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string nNF
        {
            get
            {
                return this.fnNF;
            }
            set
            {
                this.SetnNF(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dhEmi
        {
            get
            {
                return this.fdhEmi;
            }
            set
            {
                this.SetdhEmi(value);
            }
        }

        [Browsable(false)]
        public string dhSaiEnt
        {
            get
            {
                return this.fdhSaiEnt;
            }
            set
            {
                this.SetdhSaiEnt(value);
            }
        }

        [Browsable(false)]
        public string dPrevEntrega
        {
            get
            {
                return this.fdPrevEntrega;
            }
            set
            {
                this.SetdPrevEntrega(value);
            }
        }

        [Browsable(false)]
        public string tpNF
        {
            get
            {
                return this.ftpNF;
            }
            set
            {
                this.SettpNF(value);
            }
        }

        [Browsable(false)]
        public string idDest
        {
            get
            {
                return this.fidDest;
            }
            set
            {
                this.SetidDest(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cMunFG
        {
            get
            {
                return this.fcMunFG;
            }
            set
            {
                this.SetcMunFG(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cMunFGIBS
        {
            get
            {
                return this.fcMunFGIBS;
            }
            set
            {
                this.SetcMunFGIBS(value);
            }
        }

        [Browsable(false)]
        public string tpImp
        {
            get
            {
                return this.ftpImp;
            }
            set
            {
                this.SettpImp(value);
            }
        }

        [Browsable(false)]
        public string tpEmis
        {
            get
            {
                return this.ftpEmis;
            }
            set
            {
                this.SettpEmis(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cDV
        {
            get
            {
                return this.fcDV;
            }
            set
            {
                this.SetcDV(value);
            }
        }

        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                return this.ftpAmb;
            }
            set
            {
                this.SettpAmb(value);
            }
        }

        [Browsable(false)]
        public string finNFe
        {
            get
            {
                return this.ffinNFe;
            }
            set
            {
                this.SetfinNFe(value);
            }
        }

        [Browsable(false)]
        public string tpNFDebito
        {
            get
            {
                return this.ftpNFDebito;
            }
            set
            {
                this.ftpNFDebito = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpNFDebitoSpecified
        {
            get
            {
                return this.ftpNFDebitoSpecified;
            }
            set
            {
                this.ftpNFDebitoSpecified = value;
            }
        }

        [Browsable(false)]
        public string tpNFCredito
        {
            get
            {
                return this.ftpNFCredito;
            }
            set
            {
                this.ftpNFCredito = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpNFCreditoSpecified
        {
            get
            {
                return this.ftpNFCreditoSpecified;
            }
            set
            {
                this.ftpNFCreditoSpecified = value;
            }
        }

        [Browsable(false)]
        public string indFinal
        {
            get
            {
                return this.findFinal;
            }
            set
            {
                this.SetindFinal(value);
            }
        }

        [Browsable(false)]
        public string indPres
        {
            get
            {
                return this.findPres;
            }
            set
            {
                this.SetindPres(value);
            }
        }

        [Browsable(false)]
        public string indIntermed
        {
            get
            {
                return this.findIntermed;
            }
            set
            {
                this.SetindIntermed(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indIntermedSpecified
        {
            get
            {
                return this.findIntermedFieldSpecified;
            }
            set
            {
                this.findIntermedFieldSpecified = value;
            }
        }

        [Browsable(false)]
        public string cIndOp
        {
            get
            {
                return this.fcIndOp;
            }
            set
            {
                this.SetcIndOp(value);
            }
        }

        [Browsable(false)]
        public string procEmi
        {
            get
            {
                return this.fprocEmi;
            }
            set
            {
                this.SetprocEmi(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string verProc
        {
            get
            {
                return this.fverProc;
            }
            set
            {
                this.SetverProc(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dhCont
        {
            get
            {
                return this.fdhCont;
            }
            set
            {
                this.SetdhCont(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string xJust
        {
            get
            {
                return this.fxJust;
            }
            set
            {
                this.SetxJust(value);
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("NFref")]
        public TNFeInfNFeIdeNFref[] NFref
        {
            get
            {
                return this.fnFref;
            }
            set
            {
                this.fnFref = value;
            }
        }

        [Browsable(false)]
        public TCompraGov gCompraGov
        {
            get
            {
                return this.fgCompraGov;
            }
            set
            {
                this.fgCompraGov = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("refNFe", IsNullable = false)]
        public string[] gPagAntecipado
        {
            get
            {
                return this.fgPagAntecipado;
            }
            set
            {
                this.fgPagAntecipado = value;
            }
        }

        public void SetaOcorNFref(int Tam)
        {
            TNFeInfNFeIde with_1 = this;
            int I;
            int stop;
            TNFeInfNFeIdeNFref[] vDim = with_1.fnFref;
            int NewTam;
            int CopyTam;
            NewTam = Tam;
            if (Tam < 0)
                NewTam = 0;
            TNFeInfNFeIdeNFref[] NewDim = new TNFeInfNFeIdeNFref[NewTam];
            TNFeInfNFeIdeNFref[] copyArray = NewDim;
            if (Tam > 0)
            {
                if (vDim != null)
                {
                    CopyTam = vDim.Length;
                    if (CopyTam > Tam)
                        CopyTam = Tam;
                    if (CopyTam > 0)
                    {
                        Array.Copy(vDim, copyArray, CopyTam);
                    }
                }
            }

            with_1.fnFref = NewDim;
            stop = Tam - 1;
            for (I = 0; I <= stop; I++)
            {
                NFref[I] = new TNFeInfNFeIdeNFref();
            }
        }

        public void SetaOcorgPagAntecipado(int Tam)
        {
            if (Tam > 0)
            {
                TNFeInfNFeIde with_1 = this;
                int I;
                int stop;
                string[] vDim = with_1.fgPagAntecipado;
                int NewTam;
                int CopyTam;
                NewTam = Tam;
                if (Tam < 0)
                    NewTam = 0;
                string[] NewDim = new string[NewTam];
                string[] copyArray = NewDim;
                if (Tam > 0)
                {
                    if (vDim != null)
                    {
                        CopyTam = vDim.Length;
                        if (CopyTam > Tam)
                            CopyTam = Tam;
                        if (CopyTam > 0)
                        {
                            Array.Copy(vDim, copyArray, CopyTam);
                        }
                    }
                }

                with_1.fgPagAntecipado = NewDim;
                stop = Tam - 1;
                for (I = 0; I <= stop; I++)
                {
                    gPagAntecipado[I] = untTrataStrings.Units.untTrataStrings.VerificaNulo(("").ToString());
                }
            }
        }
    }
}
