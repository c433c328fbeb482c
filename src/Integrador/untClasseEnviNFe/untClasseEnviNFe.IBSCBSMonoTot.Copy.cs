using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TIBSCBSMonoTotGIBSGIBSMun
	{
		internal string fvDif;

		internal string fvDevTrib;

		internal string fvIBSMun;

		internal void SetvDif(string vDif)
		{
			fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
		}

		internal void SetvDevTrib(string vDevTrib)
		{
			fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
		}

		internal void SetvIBSMun(string vIBSMun)
		{
			fvIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMun);
		}

		[Browsable(false)]
		public string vDif
		{
			get
			{
				string result = fvDif;
				return result;
			}
			set
			{
				SetvDif(value);
			}
		}

		[Browsable(false)]
		public string vDevTrib
		{
			get
			{
				string result = fvDevTrib;
				return result;
			}
			set
			{
				SetvDevTrib(value);
			}
		}

		[Browsable(false)]
		public string vIBSMun
		{
			get
			{
				string result = fvIBSMun;
				return result;
			}
			set
			{
				SetvIBSMun(value);
			}
		}
	}

	[TUnitNameAttribute("untClasseEnviNFe")]
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	public class TIBSCBSMonoTotGCBS
	{
		internal string fvDif;

		internal string fvDevTrib;

		internal string fvCBS;

		internal string fvCredPres;

		internal string fvCredPresCondSus;

		internal void SetvDif(string vDif)
		{
			fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
		}

		internal void SetvDevTrib(string vDevTrib)
		{
			fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
		}

		internal void SetvCBS(string vCBS)
		{
			fvCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBS);
		}

		internal void SetvCredPres(string vCredPres)
		{
			fvCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPres);
		}

		internal void SetvCredPresCondSus(string vCredPresCondSus)
		{
			fvCredPresCondSus = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresCondSus);
		}

		[Browsable(false)]
		public string vDif
		{
			get
			{
				string result = fvDif;
				return result;
			}
			set
			{
				SetvDif(value);
			}
		}

		[Browsable(false)]
		public string vDevTrib
		{
			get
			{
				string result = fvDevTrib;
				return result;
			}
			set
			{
				SetvDevTrib(value);
			}
		}

		[Browsable(false)]
		public string vCBS
		{
			get
			{
				string result = fvCBS;
				return result;
			}
			set
			{
				SetvCBS(value);
			}
		}

		[Browsable(false)]
		public string vCredPres
		{
			get
			{
				string result = fvCredPres;
				return result;
			}
			set
			{
				SetvCredPres(value);
			}
		}

		[Browsable(false)]
		public string vCredPresCondSus
		{
			get
			{
				string result = fvCredPresCondSus;
				return result;
			}
			set
			{
				SetvCredPresCondSus(value);
			}
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TIBSCBSMonoTotGMono
	{
		internal string fvIBSMono;

		internal string fvCBSMono;

		internal string fvIBSMonoReten;

		internal string fvCBSMonoReten;

		internal string fvIBSMonoRet;

		internal string fvCBSMonoRet;

		internal void SetvIBSMono(string vIBSMono)
		{
			fvIBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMono);
		}

		internal void SetvCBSMono(string vCBSMono)
		{
			fvCBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMono);
		}

		internal void SetvIBSMonoReten(string vIBSMonoReten)
		{
			fvIBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoReten);
		}

		internal void SetvCBSMonoReten(string vCBSMonoReten)
		{
			fvCBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoReten);
		}

		internal void SetvIBSMonoRet(string vIBSMonoRet)
		{
			fvIBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoRet);
		}

		internal void SetvCBSMonoRet(string vCBSMonoRet)
		{
			fvCBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoRet);
		}

		[Browsable(false)]
		public string vIBSMono
		{
			get
			{
				string result = fvIBSMono;
				return result;
			}
			set
			{
				SetvIBSMono(value);
			}
		}

		[Browsable(false)]
		public string vCBSMono
		{
			get
			{
				string result = fvCBSMono;
				return result;
			}
			set
			{
				SetvCBSMono(value);
			}
		}

		[Browsable(false)]
		public string vIBSMonoReten
		{
			get
			{
				string result = fvIBSMonoReten;
				return result;
			}
			set
			{
				SetvIBSMonoReten(value);
			}
		}

		[Browsable(false)]
		public string vCBSMonoReten
		{
			get
			{
				string result = fvCBSMonoReten;
				return result;
			}
			set
			{
				SetvCBSMonoReten(value);
			}
		}

		[Browsable(false)]
		public string vIBSMonoRet
		{
			get
			{
				string result = fvIBSMonoRet;
				return result;
			}
			set
			{
				SetvIBSMonoRet(value);
			}
		}

		[Browsable(false)]
		public string vCBSMonoRet
		{
			get
			{
				string result = fvCBSMonoRet;
				return result;
			}
			set
			{
				SetvCBSMonoRet(value);
			}
		}
	}

	[Serializable]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[DesignerCategory("code")]
	[TUnitNameAttribute("untClasseEnviNFe")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public class TIBSCBSMonoTotGEstornoCred
	{
		internal string fvIBSEstCred;

		internal string fvCBSEstCred;

		internal void SetvIBSEstCred(string vIBSEstCred)
		{
			fvIBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSEstCred);
		}

		internal void SetvCBSEstCred(string vCBSEstCred)
		{
			fvCBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSEstCred);
		}

		[Browsable(false)]
		public string vIBSEstCred
		{
			get
			{
				string result = fvIBSEstCred;
				return result;
			}
			set
			{
				SetvIBSEstCred(value);
			}
		}

		[Browsable(false)]
		public string vCBSEstCred
		{
			get
			{
				string result = fvCBSEstCred;
				return result;
			}
			set
			{
				SetvCBSEstCred(value);
			}
		}
	}

	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[DesignerCategory("code")]
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeTransp
	{
		internal string fmodFrete;

		internal TNFeInfNFeTranspTransporta ftransporta;

		internal TNFeInfNFeTranspRetTransp fretTransp;

		internal object[] fitems;

		internal TipoVeiculoTransp[] fitemsElementName;

		internal TNFeInfNFeTranspVol[] fvol;

		internal void SetmodFrete(string modFrete)
		{
			fmodFrete = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modFrete);
		}

		[Browsable(false)]
		public string modFrete
		{
			get
			{
				string result = fmodFrete;
				return result;
			}
			set
			{
				SetmodFrete(value);
			}
		}

		[Browsable(false)]
		public TNFeInfNFeTranspTransporta transporta
		{
			get
			{
				TNFeInfNFeTranspTransporta result = ftransporta;
				return result;
			}
			set
			{
				ftransporta = value;
			}
		}

		[Browsable(false)]
		public TNFeInfNFeTranspRetTransp retTransp
		{
			get
			{
				TNFeInfNFeTranspRetTransp result = fretTransp;
				return result;
			}
			set
			{
				fretTransp = value;
			}
		}

		[XmlElement("reboque", typeof(TVeiculo))]
		[XmlElement("veicTransp", typeof(TVeiculo))]
		[XmlElement("balsa", typeof(string))]
		[XmlElement("vagao", typeof(string))]
		[XmlChoiceIdentifier("ItemsElementName")]
		[Browsable(false)]
		public object[] Items
		{
			get
			{
				object[] result = fitems;
				return result;
			}
			set
			{
				fitems = value;
			}
		}

		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		[Browsable(false)]
		public TipoVeiculoTransp[] ItemsElementName
		{
			get
			{
				TipoVeiculoTransp[] result = fitemsElementName;
				return result;
			}
			set
			{
				fitemsElementName = value;
			}
		}

		[Browsable(false)]
		[XmlElement("vol")]
		public TNFeInfNFeTranspVol[] vol
		{
			get
			{
				TNFeInfNFeTranspVol[] result = fvol;
				return result;
			}
			set
			{
				fvol = value;
			}
		}

		public void SetaOcorItems(int Tam)
		{
			int count = Math.Max(Tam, 0);

			object[] items = new object[count];
			if (fitems != null)
			{
				Array.Copy(fitems, items, Math.Min(fitems.Length, count));
			}
			fitems = items;

			TipoVeiculoTransp[] itemsElementName = new TipoVeiculoTransp[count];
			if (fitemsElementName != null)
			{
				Array.Copy(fitemsElementName, itemsElementName, Math.Min(fitemsElementName.Length, count));
			}
			fitemsElementName = itemsElementName;

			for (int i = 0; i < Tam; i++)
			{
				Items[i] = new object();
			}
		}

		public void SetaOcorVol(int Tam)
		{
			int count = Math.Max(Tam, 0);

			TNFeInfNFeTranspVol[] volumes = new TNFeInfNFeTranspVol[count];
			if (fvol != null)
			{
				Array.Copy(fvol, volumes, Math.Min(fvol.Length, count));
			}
			fvol = volumes;

			for (int i = 0; i < Tam; i++)
			{
				vol[i] = new TNFeInfNFeTranspVol();
			}
		}
	}
}
