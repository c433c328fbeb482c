using System;
using System.Windows.Forms;
using untTrataStrings.Units;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Xml;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace untClasseEnviNFe
{
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetProd
    {
        public class z : Elrevia.Delphi.TClass { public z() : base(typeof(TNFeInfNFeDetProd).TypeHandle) { } }
        internal string fcProd;
        internal string fcEAN;
        internal string fcBarra;
        internal string fxProd;
        internal string fnCM;
        internal string[] fnVE;
        internal string fcEST;
        internal string findEscala;
        internal bool findEscalaSpecified;
        internal string fcNPJFab;
        internal string fcBenef;
        internal TNFeInfNFeDetProdGCred[] fgCred;
        internal string ftpCredPresIBSZFM;
        internal bool ftpCredPresIBSZFMSpecified;
        internal string feXTIPI;
        internal string fcFOP;
        internal string fuCom;
        internal string fqCom;
        internal string fvUnCom;
        internal string fvProd;
        internal string fvUnComLiq;
        internal string fvProdLiq;
        internal string fcEANTrib;
        internal string fcBarraTrib;
        internal string fuTrib;
        internal string fqTrib;
        internal string fvUnTrib;
        internal string fvFrete;
        internal string fvSeg;
        internal string fvDesc;
        internal string fvOutro;
        internal string findTot;
        internal string findBemMovelUsado;
        internal bool findBemMovelUsadoSpecified;
        internal TNFeInfNFeDetProdDI[] fdi;
        internal TNFeInfNFeDetProdDetExport[] fdetExport;
        internal string fxPed;
        internal string fnItemPed;
        internal string fnFCI;
        internal TNFeInfNFeDetProdRastro[] frastro;
        internal TNFeInfNFeDetProdInfProdNFF finfProdNFF;
        internal TNFeInfNFeDetProdInfProdEmb finfProdEmb;
        internal object[] fitems;

        internal void SetcProd(string cProd)
        {
            this.fcProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProd);
        }

        internal void SetcEAN(string cEAN)
        {
            this.fcEAN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEAN);
        }

        internal void SetcBarra(string cBarra)
        {
            this.fcBarra = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cBarra));
        }

        internal void SetxProd(string xProd)
        {
            this.fxProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xProd);
        }

        internal void SetnCM(string nCM)
        {
            this.fnCM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCM));
        }

        internal void SetcEST(string cEST)
        {
            this.fcEST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEST));
        }

        internal void SetindEscala(string indEscala)
        {
            this.findEscala = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indEscala));
        }

        internal void SetcNPJFab(string cNPJFab)
        {
            this.fcNPJFab = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJFab));
        }

        internal void SetcBenef(string cBenef)
        {
            this.fcBenef = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cBenef));
        }

        internal void SettpCredPresIBSZFM(string tpCredPresIBSZFM)
        {
            this.ftpCredPresIBSZFM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpCredPresIBSZFM));
        }

        internal void SeteXTIPI(string eXTIPI)
        {
            this.feXTIPI = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(eXTIPI));
        }

        internal void SetcFOP(string cFOP)
        {
            this.fcFOP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cFOP);
        }

        internal void SetuCom(string uCom)
        {
            this.fuCom = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uCom);
        }

        internal void SetqCom(string qCom)
        {
            this.fqCom = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qCom);
        }

        internal void SetvUnCom(string vUnCom)
        {
            this.fvUnCom = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vUnCom);
        }

        internal void SetvProd(string vProd)
        {
            this.fvProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vProd);
        }

        internal void SetvUnComLiq(string vUnComLiq)
        {
            this.fvUnComLiq = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vUnComLiq));
        }

        internal void SetvProdLiq(string vProdLiq)
        {
            this.fvProdLiq = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vProdLiq));
        }

        internal void SetcEANTrib(string cEANTrib)
        {
            this.fcEANTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEANTrib);
        }

        internal void SetcBarraTrib(string cBarraTrib)
        {
            this.fcBarraTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cBarraTrib));
        }

        internal void SetuTrib(string uTrib)
        {
            this.fuTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uTrib);
        }

        internal void SetqTrib(string qTrib)
        {
            this.fqTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTrib);
        }

        internal void SetvUnTrib(string vUnTrib)
        {
            this.fvUnTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vUnTrib);
        }

        internal void SetvFrete(string vFrete)
        {
            this.fvFrete = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFrete));
        }

        internal void SetvSeg(string vSeg)
        {
            this.fvSeg = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vSeg));
        }

        internal void SetvDesc(string vDesc)
        {
            this.fvDesc = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDesc));
        }

        internal void SetvOutro(string vOutro)
        {
            this.fvOutro = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOutro));
        }

        internal void SetindTot(string indTot)
        {
            this.findTot = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indTot);
        }

        internal void SetindBemMovelUsado(string indBemMovelUsado)
        {
            this.findBemMovelUsado = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indBemMovelUsado));
        }

        internal void SetxPed(string xPed)
        {
            this.fxPed = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPed));
        }

        internal void SetnItemPed(string nItemPed)
        {
            this.fnItemPed = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nItemPed));
        }

        internal void SetfnFCI(string nFCI)
        {
            this.fnFCI = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nFCI));
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cProd
        {
			get
			{
				string fcProdW;
				fcProdW = this.fcProd;
				return fcProdW;
			}

			set
			{
				this.SetcProd(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cEAN
        {
			get
			{
				string fcEANW;
				fcEANW = this.fcEAN;
				return fcEANW;
			}

			set
			{
				this.SetcEAN(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cBarra
        {
			get
			{
				string fcBarraW;
				fcBarraW = this.fcBarra;
				return fcBarraW;
			}

			set
			{
				this.SetcBarra(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xProd
        {
			get
			{
				string fxProdW;
				fxProdW = this.fxProd;
				return fxProdW;
			}

			set
			{
				this.SetxProd(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string NCM
        {
			get
			{
				string fnCMW;
				fnCMW = this.fnCM;
				return fnCMW;
			}

			set
			{
				this.SetnCM(value);
			}
        }

        [XmlElement("NVE")]
        [Browsable(false)]
        public string[] NVE
        {
			get
			{
				string[] fnVEW;
				fnVEW = this.fnVE;
				return fnVEW;
			}

			set
			{
				this.fnVE = value;
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string CEST
        {
			get
			{
				string fcESTW;
				fcESTW = this.fcEST;
				return fcESTW;
			}

			set
			{
				this.SetcEST(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string indEscala
        {
			get
			{
				string findEscalaW;
				findEscalaW = this.findEscala;
				return findEscalaW;
			}

			set
			{
				this.SetindEscala(value);
			}
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool indEscalaSpecified
        {
			get
			{
				bool findEscalaSpecifiedW;
				findEscalaSpecifiedW = this.findEscalaSpecified;
				return findEscalaSpecifiedW;
			}

			set
			{
				this.findEscalaSpecified = value;
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string CNPJFab
        {
			get
			{
				string fcNPJFabW;
				fcNPJFabW = this.fcNPJFab;
				return fcNPJFabW;
			}

			set
			{
				this.SetcNPJFab(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cBenef
        {
			get
			{
				string fcBenefW;
				fcBenefW = this.fcBenef;
				return fcBenefW;
			}

			set
			{
				this.SetcBenef(value);
			}
        }

        [XmlElement("gCred")]
        [Browsable(false)]
        public TNFeInfNFeDetProdGCred[] gCred
        {
			get
			{
				TNFeInfNFeDetProdGCred[] fgCredW;
				fgCredW = this.fgCred;
				return fgCredW;
			}

			set
			{
				this.fgCred = value;
			}
        }

        [Browsable(false)]
        public string tpCredPresIBSZFM
        {
			get
			{
				string ftpCredPresIBSZFMW;
				ftpCredPresIBSZFMW = this.ftpCredPresIBSZFM;
				return ftpCredPresIBSZFMW;
			}

			set
			{
				this.SettpCredPresIBSZFM(value);
			}
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool tpCredPresIBSZFMSpecified
        {
			get
			{
				bool ftpCredPresIBSZFMSpecifiedW;
				ftpCredPresIBSZFMSpecifiedW = this.ftpCredPresIBSZFMSpecified;
				return ftpCredPresIBSZFMSpecifiedW;
			}

			set
			{
				this.ftpCredPresIBSZFMSpecified = value;
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string EXTIPI
        {
			get
			{
				string feXTIPIW;
				feXTIPIW = this.feXTIPI;
				return feXTIPIW;
			}

			set
			{
				this.SeteXTIPI(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string CFOP
        {
			get
			{
				string fcFOPW;
				fcFOPW = this.fcFOP;
				return fcFOPW;
			}

			set
			{
				this.SetcFOP(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string uCom
        {
			get
			{
				string fuComW;
				fuComW = this.fuCom;
				return fuComW;
			}

			set
			{
				this.SetuCom(value);
			}
        }

        [Browsable(false)]
        public string qCom
        {
			get
			{
				string fqComW;
				fqComW = this.fqCom;
				return fqComW;
			}

			set
			{
				this.SetqCom(value);
			}
        }

        [Browsable(false)]
        public string vUnCom
        {
			get
			{
				string fvUnComW;
				fvUnComW = this.fvUnCom;
				return fvUnComW;
			}

			set
			{
				this.SetvUnCom(value);
			}
        }

        [Browsable(false)]
        public string vProd
        {
			get
			{
				string fvProdW;
				fvProdW = this.fvProd;
				return fvProdW;
			}

			set
			{
				this.SetvProd(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string vUnComLiq
        {
			get
			{
				string fvUnComLiqW;
				fvUnComLiqW = this.fvUnComLiq;
				return fvUnComLiqW;
			}

			set
			{
				this.SetvUnComLiq(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string vProdLiq
        {
			get
			{
				string fvProdLiqW;
				fvProdLiqW = this.fvProdLiq;
				return fvProdLiqW;
			}

			set
			{
				this.SetvProdLiq(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cEANTrib
        {
			get
			{
				string fcEANTribW;
				fcEANTribW = this.fcEANTrib;
				return fcEANTribW;
			}

			set
			{
				this.SetcEANTrib(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cBarraTrib
        {
			get
			{
				string fcBarraTribW;
				fcBarraTribW = this.fcBarraTrib;
				return fcBarraTribW;
			}

			set
			{
				this.SetcBarraTrib(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string uTrib
        {
			get
			{
				string fuTribW;
				fuTribW = this.fuTrib;
				return fuTribW;
			}

			set
			{
				this.SetuTrib(value);
			}
        }

        [Browsable(false)]
        public string qTrib
        {
			get
			{
				string fqTribW;
				fqTribW = this.fqTrib;
				return fqTribW;
			}

			set
			{
				this.SetqTrib(value);
			}
        }

        [Browsable(false)]
        public string vUnTrib
        {
			get
			{
				string fvUnTribW;
				fvUnTribW = this.fvUnTrib;
				return fvUnTribW;
			}

			set
			{
				this.SetvUnTrib(value);
			}
        }

        [Browsable(false)]
        public string vFrete
        {
			get
			{
				string fvFreteW;
				fvFreteW = this.fvFrete;
				return fvFreteW;
			}

			set
			{
				this.SetvFrete(value);
			}
        }

        [Browsable(false)]
        public string vSeg
        {
			get
			{
				string fvSegW;
				fvSegW = this.fvSeg;
				return fvSegW;
			}

			set
			{
				this.SetvSeg(value);
			}
        }

        [Browsable(false)]
        public string vDesc
        {
			get
			{
				string fvDescW;
				fvDescW = this.fvDesc;
				return fvDescW;
			}

			set
			{
				this.SetvDesc(value);
			}
        }

        [Browsable(false)]
        public string vOutro
        {
			get
			{
				string fvOutroW;
				fvOutroW = this.fvOutro;
				return fvOutroW;
			}

			set
			{
				this.SetvOutro(value);
			}
        }

        [Browsable(false)]
        public string indTot
        {
			get
			{
				string findTotW;
				findTotW = this.findTot;
				return findTotW;
			}

			set
			{
				this.SetindTot(value);
			}
        }

        [Browsable(false)]
        public string indBemMovelUsado
        {
			get
			{
				string findBemMovelUsadoW;
				findBemMovelUsadoW = this.findBemMovelUsado;
				return findBemMovelUsadoW;
			}

			set
			{
				this.SetindBemMovelUsado(value);
			}
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool indBemMovelUsadoSpecified
        {
			get
			{
				bool findBemMovelUsadoSpecifiedW;
				findBemMovelUsadoSpecifiedW = this.findBemMovelUsadoSpecified;
				return findBemMovelUsadoSpecifiedW;
			}

			set
			{
				this.findBemMovelUsadoSpecified = value;
			}
        }

        [XmlElement("DI")]
        [Browsable(false)]
        public TNFeInfNFeDetProdDI[] DI
        {
			get
			{
				TNFeInfNFeDetProdDI[] fdiW;
				fdiW = this.fdi;
				return fdiW;
			}

			set
			{
				this.fdi = value;
			}
        }

        [XmlElement("detExport")]
        [Browsable(false)]
        public TNFeInfNFeDetProdDetExport[] detExport
        {
			get
			{
				TNFeInfNFeDetProdDetExport[] fdetExportW;
				fdetExportW = this.fdetExport;
				return fdetExportW;
			}

			set
			{
				this.fdetExport = value;
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xPed
        {
			get
			{
				string fxPedW;
				fxPedW = this.fxPed;
				return fxPedW;
			}

			set
			{
				this.SetxPed(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string nItemPed
        {
			get
			{
				string fnItemPedW;
				fnItemPedW = this.fnItemPed;
				return fnItemPedW;
			}

			set
			{
				this.SetnItemPed(value);
			}
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string nFCI
        {
			get
			{
				string fnFCIW;
				fnFCIW = this.fnFCI;
				return fnFCIW;
			}

			set
			{
				this.SetfnFCI(value);
			}
        }

        [XmlElement("rastro")]
        [Browsable(false)]
        public TNFeInfNFeDetProdRastro[] rastro
        {
			get
			{
				TNFeInfNFeDetProdRastro[] frastroW;
				frastroW = this.frastro;
				return frastroW;
			}

			set
			{
				this.frastro = value;
			}
        }

        [Browsable(false)]
        public TNFeInfNFeDetProdInfProdNFF infProdNFF
        {
			get
			{
				TNFeInfNFeDetProdInfProdNFF finfProdNFFW;
				finfProdNFFW = this.finfProdNFF;
				return finfProdNFFW;
			}

			set
			{
				this.finfProdNFF = value;
			}
        }

        [Browsable(false)]
        public TNFeInfNFeDetProdInfProdEmb infProdEmb
        {
			get
			{
				TNFeInfNFeDetProdInfProdEmb finfProdEmbW;
				finfProdEmbW = this.finfProdEmb;
				return finfProdEmbW;
			}

			set
			{
				this.finfProdEmb = value;
			}
        }

        [XmlElement("comb", typeof(TNFeInfNFeDetProdComb))]
        [Browsable(false)]
        [XmlElement("arma", typeof(TNFeInfNFeDetProdArma))]
        [XmlElement("veicProd", typeof(TNFeInfNFeDetProdVeicProd))]
        [XmlElement("nRECOPI", typeof(string))]
        [XmlElement("med", typeof(TNFeInfNFeDetProdMed))]
        public object[] Items
        {
			get
			{
				object[] fitemsW;
				fitemsW = this.fitems;
				return fitemsW;
			}

			set
			{
				this.fitems = value;
			}
        }

        public void SetaOcorNVE(System.Int32 Tam)
        {
            string[] vNVE;
            int vW2;
            int vK2;
            vNVE = this.fnVE;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            string[] vC2 = new string[Tam];
            if (Tam > 0)
            {
                if (vNVE != null)
                {
                    if (vNVE.Length < Tam)
                    {
                        Array.Copy(vNVE, 0, vC2, 0, vNVE.Length);
                    }
                    else
                    {
                        Array.Copy(vNVE, 0, vC2, 0, Tam);
                    }
                }
            }
            this.fnVE = vC2;
            vW2 = (Tam - 1);
            vK2 = 0;
            if ((vW2 >= vK2))
            {
                vW2 = (vW2 + 1);
                do
                {
                    this.NVE[vK2] = untTrataStrings.Units.untTrataStrings.VerificaNulo("");
                    vK2 = (vK2 + 1);
                }
                while ((vK2 != vW2));
            }
        }

        public void SetaOcorgCred(System.Int32 Tam)
        {
            TNFeInfNFeDetProdGCred[] vgCred;
            int vW3;
            int vK3;
            vgCred = this.fgCred;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            TNFeInfNFeDetProdGCred[] vC3 = new TNFeInfNFeDetProdGCred[Tam];
            if (Tam > 0)
            {
                if (vgCred != null)
                {
                    if (vgCred.Length < Tam)
                    {
                        Array.Copy(vgCred, 0, vC3, 0, vgCred.Length);
                    }
                    else
                    {
                        Array.Copy(vgCred, 0, vC3, 0, Tam);
                    }
                }
            }
            this.fgCred = vC3;
            vW3 = (Tam - 1);
            vK3 = 0;
            if ((vW3 >= vK3))
            {
                vW3 = (vW3 + 1);
                do
                {
                    this.gCred[vK3] = new TNFeInfNFeDetProdGCred();
                    vK3 = (vK3 + 1);
                }
                while ((vK3 != vW3));
            }
        }

        public void SetaOcorDi(System.Int32 Tam)
        {
            TNFeInfNFeDetProdDI[] vDI;
            int vW4;
            int vK4;
            vDI = this.fdi;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            TNFeInfNFeDetProdDI[] vC4 = new TNFeInfNFeDetProdDI[Tam];
            if (Tam > 0)
            {
                if (vDI != null)
                {
                    if (vDI.Length < Tam)
                    {
                        Array.Copy(vDI, 0, vC4, 0, vDI.Length);
                    }
                    else
                    {
                        Array.Copy(vDI, 0, vC4, 0, Tam);
                    }
                }
            }
            this.fdi = vC4;
            vW4 = (Tam - 1);
            vK4 = 0;
            if ((vW4 >= vK4))
            {
                vW4 = (vW4 + 1);
                do
                {
                    this.DI[vK4] = new TNFeInfNFeDetProdDI();
                    vK4 = (vK4 + 1);
                }
                while ((vK4 != vW4));
            }
        }

        public void SetaOcorDetExport(System.Int32 Tam)
        {
            TNFeInfNFeDetProdDetExport[] vdetExport;
            int vW5;
            int vK5;
            vdetExport = this.fdetExport;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            TNFeInfNFeDetProdDetExport[] vC5 = new TNFeInfNFeDetProdDetExport[Tam];
            if (Tam > 0)
            {
                if (vdetExport != null)
                {
                    if (vdetExport.Length < Tam)
                    {
                        Array.Copy(vdetExport, 0, vC5, 0, vdetExport.Length);
                    }
                    else
                    {
                        Array.Copy(vdetExport, 0, vC5, 0, Tam);
                    }
                }
            }
            this.fdetExport = vC5;
            vW5 = (Tam - 1);
            vK5 = 0;
            if ((vW5 >= vK5))
            {
                vW5 = (vW5 + 1);
                do
                {
                    this.detExport[vK5] = new TNFeInfNFeDetProdDetExport();
                    vK5 = (vK5 + 1);
                }
                while ((vK5 != vW5));
            }
        }

        public void SetaOcorItems(System.Int32 Tam)
        {
            object[] vitems;
            int vW6;
            int vK6;
            vitems = this.fitems;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            object[] vC6 = new object[Tam];
            if (Tam > 0)
            {
                if (vitems != null)
                {
                    if (vitems.Length < Tam)
                    {
                        Array.Copy(vitems, 0, vC6, 0, vitems.Length);
                    }
                    else
                    {
                        Array.Copy(vitems, 0, vC6, 0, Tam);
                    }
                }
            }
            this.fitems = vC6;
            vW6 = (Tam - 1);
            vK6 = 0;
            if ((vW6 >= vK6))
            {
                vW6 = (vW6 + 1);
                do
                {
                    this.Items[vK6] = new Object();
                    vK6 = (vK6 + 1);
                }
                while ((vK6 != vW6));
            }
        }

        public void SetaOcorRastro(System.Int32 Tam)
        {
            TNFeInfNFeDetProdRastro[] vrastro;
            int vW7;
            int vK7;
            vrastro = this.frastro;
            if ((Tam < 0))
            {
                Tam = 0;
            }
            TNFeInfNFeDetProdRastro[] vC7 = new TNFeInfNFeDetProdRastro[Tam];
            if (Tam > 0)
            {
                if (vrastro != null)
                {
                    if (vrastro.Length < Tam)
                    {
                        Array.Copy(vrastro, 0, vC7, 0, vrastro.Length);
                    }
                    else
                    {
                        Array.Copy(vrastro, 0, vC7, 0, Tam);
                    }
                }
            }
            this.frastro = vC7;
            vW7 = (Tam - 1);
            vK7 = 0;
            if ((vW7 >= vK7))
            {
                vW7 = (vW7 + 1);
                do
                {
                    this.rastro[vK7] = new TNFeInfNFeDetProdRastro();
                    vK7 = (vK7 + 1);
                }
                while ((vK7 != vW7));
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static string ClassName(TNFeInfNFeDetProd.z Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static bool ClassNameIs(TNFeInfNFeDetProd.z Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(TClass))]
        [TMethod(MethodKind.mkClassProcedure)]
        public static TClass ClassParent(TNFeInfNFeDetProd.z Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static Type ClassInfo(TNFeInfNFeDetProd.z Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static bool InheritsFrom(TNFeInfNFeDetProd.z Self, [TAliasType(typeof(TClass))] TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static MemberInfo MethodAddress(TNFeInfNFeDetProd.z Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(MethodKind.mkClassProcedure)]
        public static string MethodName(TNFeInfNFeDetProd.z Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
