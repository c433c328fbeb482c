using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public class TNFeInfNFeInfAdicObsFisco
	{
		internal string fxTexto;
		internal string fxCampo;
		
		[XmlElement(DataType="token")]
		[Browsable(false)]
		public string xTexto
		{
			get
			{
				string result;
result = fxTexto;
				return result;
			}
			set
			{fxTexto = value;}
		}
		
		[XmlAttribute(DataType="token")]
		[Browsable(false)]
		public string xCampo
		{
			get
			{
				string result;
result = fxCampo;
				return result;
			}
			set
			{fxCampo = value;}
		}
		
		
		public TNFeInfNFeInfAdicObsFisco()
		{
		}
	}

	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public class TNFeInfNFeInfAdicProcRef
	{
		internal string fnProc;
		internal string findProc;
		internal string ftpAto;
		internal bool ftpAtoFieldSpecified;
		
		internal void SetnProc(string nProc)
		{
			fnProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nProc);
			return;
		}
		
		internal void SetindProc(string indProc)
		{
			findProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indProc);
			return;
		}
		
		internal void SettpAto(string tpAto)
		{
			ftpAto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpAto);
			return;
		}
		
		[XmlElement(DataType="token")]
		[Browsable(false)]
		public string nProc
		{
			get
			{
				string result;
result = fnProc;
				return result;
			}
			set
			{SetnProc(value);}
		}
		
		[Browsable(false)]
		public string indProc
		{
			get
			{
				string result;
result = findProc;
				return result;
			}
			set
			{SetindProc(value);}
		}
		
		[Browsable(false)]
		public string tpAto
		{
			get
			{
				string result;
result = ftpAto;
				return result;
			}
			set
			{SettpAto(value);}
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public bool tpAtoFieldSpecified
		{
			get
			{
				bool result;
result = ftpAtoFieldSpecified;
				return result;
			}
			set
			{ftpAtoFieldSpecified = value;}
		}
		
		
		public TNFeInfNFeInfAdicProcRef()
		{
		}
	}

	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public class TNFeInfNFeExporta
	{
		internal string fuFSaidaPais;
		internal string fxLocExporta;
		internal string fxLocDespacho;
		
		internal void SetuFSaidaPais(string uFSaidaPais)
		{
			fuFSaidaPais = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFSaidaPais);
			return;
		}
		
		internal void SetxLocExporta(string xLocExporta)
		{
			fxLocExporta = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocExporta);
			return;
		}
		
		internal void SetxLocDespacho(string xLocDespacho)
		{
			fxLocDespacho = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocDespacho));
			return;
		}
		
		[Browsable(false)]
		public string UFSaidaPais
		{
			get
			{
				string result;
result = fuFSaidaPais;
				return result;
			}
			set
			{SetuFSaidaPais(value);}
		}
		
		[Browsable(false)]
		public string xLocExporta
		{
			get
			{
				string result;
result = fxLocExporta;
				return result;
			}
			set
			{SetxLocExporta(value);}
		}
		
		[Browsable(false)]
		public string xLocDespacho
		{
			get
			{
				string result;
result = fxLocDespacho;
				return result;
			}
			set
			{SetxLocDespacho(value);}
		}
		
		
		public TNFeInfNFeExporta()
		{
		}
	}

	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public class TNFeInfNFeCompra
	{
		internal string fxNEmp;
		internal string fxPed;
		internal string fxCont;
		
		internal void SetxNEmp(string xNEmp)
		{
			fxNEmp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNEmp));
			return;
		}
		
		internal void SetxPed(string xPed)
		{
			fxPed = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPed));
			return;
		}
		
		internal void SetxCont(string xCont)
		{
			fxCont = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCont));
			return;
		}
		
		[XmlElement(DataType="token")]
		[Browsable(false)]
		public string xNEmp
		{
			get
			{
				string result;
result = fxNEmp;
				return result;
			}
			set
			{SetxNEmp(value);}
		}
		
		[XmlElement(DataType="token")]
		[Browsable(false)]
		public string xPed
		{
			get
			{
				string result;
result = fxPed;
				return result;
			}
			set
			{SetxPed(value);}
		}
		
		[XmlElement(DataType="token")]
		[Browsable(false)]
		public string xCont
		{
			get
			{
				string result;
result = fxCont;
				return result;
			}
			set
			{SetxCont(value);}
		}
		
		
		public TNFeInfNFeCompra()
		{
		}
	}

	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public class TNFeInfNFeCana
	{
		internal string fsafra;
		internal string fref;
		internal TNFeInfNFeCanaForDia[] fforDia;
		internal string fqTotMes;
		internal string fqTotAnt;
		internal string fqTotGer;
		internal TNFeInfNFeCanaDeduc[] fdeduc;
		internal string fvFor;
		internal string fvTotDed;
		internal string fvLiqFor;
		
		internal void Setsafra(string safra)
		{
			fsafra = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(safra);
			return;
		}
		
		internal void Setref(string @ref)
		{
			fref = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(@ref);
			return;
		}
		
		internal void SetqTotMes(string qTotMes)
		{
			fqTotMes = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotMes);
			return;
		}
		
		internal void SetqTotAnt(string qTotAnt)
		{
			fqTotAnt = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotAnt);
			return;
		}
		
		internal void SetqTotGer(string qTotGer)
		{
			fqTotGer = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTotGer);
			return;
		}
		
		internal void SetvFor(string vFor)
		{
			fvFor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFor);
			return;
		}
		
		internal void SetvTotDed(string vTotDed)
		{
			fvTotDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTotDed);
			return;
		}
		
		internal void SetvLiqFor(string vLiqFor)
		{
			fvLiqFor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vLiqFor);
			return;
		}
		
		[Browsable(false)]
		public string safra
		{
			get
			{
				string result;
result = fsafra;
				return result;
			}
			set
			{Setsafra(value);}
		}
		
		[Browsable(false)]
		public string @ref
		{
			get
			{
				string result;
result = fref;
				return result;
			}
			set
			{Setref(value);}
		}
		
		[XmlElement("forDia")]
		[Browsable(false)]
		public TNFeInfNFeCanaForDia[] forDia
		{
			get
			{
				TNFeInfNFeCanaForDia[] result;
result = fforDia;
				return result;
			}
			set
			{fforDia = value;}
		}
		
		[Browsable(false)]
		public string qTotMes
		{
			get
			{
				string result;
result = fqTotMes;
				return result;
			}
			set
			{SetqTotMes(value);}
		}
		
		[Browsable(false)]
		public string qTotAnt
		{
			get
			{
				string result;
result = fqTotAnt;
				return result;
			}
			set
			{SetqTotAnt(value);}
		}
		
		[Browsable(false)]
		public string qTotGer
		{
			get
			{
				string result;
result = fqTotGer;
				return result;
			}
			set
			{SetqTotGer(value);}
		}
		
		[Browsable(false)]
		[XmlElement("deduc")]
		public TNFeInfNFeCanaDeduc[] deduc
		{
			get
			{
				TNFeInfNFeCanaDeduc[] result;
result = fdeduc;
				return result;
			}
			set
			{fdeduc = value;}
		}
		
		[Browsable(false)]
		public string vFor
		{
			get
			{
				string result;
result = fvFor;
				return result;
			}
			set
			{SetvFor(value);}
		}
		
		[Browsable(false)]
		public string vTotDed
		{
			get
			{
				string result;
result = fvTotDed;
				return result;
			}
			set
			{SetvTotDed(value);}
		}
		
		[Browsable(false)]
		public string vLiqFor
		{
			get
			{
				string result;
result = fvLiqFor;
				return result;
			}
			set
			{SetvLiqFor(value);}
		}
		

		public void SetaOcorCanaForDia(int Tam)
		{
			TNFeInfNFeCanaForDia[] novoForDia = new TNFeInfNFeCanaForDia[Math.Max(Tam, 0)];
			if (fforDia != null)
				Array.Copy(fforDia, novoForDia, Math.Min(fforDia.Length, novoForDia.Length));
			fforDia = novoForDia;
			for (int i = 0; i < Tam; i++)
				forDia[i] = new TNFeInfNFeCanaForDia();
			return;
		}
		
		public void SetaOcorCanaDeduc(int Tam)
		{
			TNFeInfNFeCanaDeduc[] novoDeduc = new TNFeInfNFeCanaDeduc[Math.Max(Tam, 0)];
			if (fdeduc != null)
				Array.Copy(fdeduc, novoDeduc, Math.Min(fdeduc.Length, novoDeduc.Length));
			fdeduc = novoDeduc;
			for (int i = 0; i < Tam; i++)
				deduc[i] = new TNFeInfNFeCanaDeduc();
			return;
		}
		
		
		public TNFeInfNFeCana()
		{
		}
	}
}
