namespace untClasseEnviNFe
{
	using untTrataStrings.Units;
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.CodeDom.Compiler;
	using Elrevia.Delphi;


	[XmlType(Namespace  = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	public class TNFeInfNFeTotalICMSTot 
	{
		internal string fvBC;

		internal string fvICMS;

		internal string fvICMSDeson;

		internal string fvFCPUFDest;

		internal string fvICMSUFDest;

		internal string fvICMSUFRemet;

		internal string fvFCP;

		internal string fvBCST;

		internal string fvST;

		internal string fvFCPST;

		internal string fvFCPSTRet;

		internal string fqBCMono;

		internal string fvICMSMono;

		internal string fqBCMonoReten;

		internal string fvICMSMonoReten;

		internal string fqBCMonoRet;

		internal string fvICMSMonoRet;

		internal string fvProd;

		internal string fvFrete;

		internal string fvSeg;

		internal string fvDesc;

		internal string fvII;

		internal string fvIPI;

		internal string fvIPIDevol;

		internal string fvPIS;

		internal string fvCOFINS;

		internal string fvOutro;

		internal string fvNF;

		internal string fvTotTrib;

		internal void SetvBC(string vBC)
		{
			this.fvBC = untTrataStrings.VerificaCaracteres(vBC);
		}

		internal void SetvICMS(string vICMS)
		{
			this.fvICMS = untTrataStrings.VerificaCaracteres(vICMS);
		}

		internal void SetvICMSDeson(string vICMSDeson)
		{
			this.fvICMSDeson = untTrataStrings.VerificaCaracteres(vICMSDeson);
		}

		internal void SetvFCPUFDest(string vFCPUFDest)
		{
			this.fvFCPUFDest = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vFCPUFDest));
		}

		internal void SetvICMSUFDest(string vICMSUFDest)
		{
			this.fvICMSUFDest = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSUFDest));
		}

		internal void SetvICMSUFRemet(string vICMSUFRemet)
		{
			this.fvICMSUFRemet = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSUFRemet));
		}

		internal void SetvFCP(string vFCP)
		{
			this.fvFCP = untTrataStrings.VerificaCaracteres(vFCP);
		}

		internal void SetvBCST(string vBCST)
		{
			this.fvBCST = untTrataStrings.VerificaCaracteres(vBCST);
		}

		internal void SetvST(string vST)
		{
			this.fvST = untTrataStrings.VerificaCaracteres(vST);
		}

		internal void SetvFCPST(string vFCPST)
		{
			this.fvFCPST = untTrataStrings.VerificaCaracteres(vFCPST);
		}

		internal void SetvFCPSTRet(string vFCPSTRet)
		{
			this.fvFCPSTRet = untTrataStrings.VerificaCaracteres(vFCPSTRet);
		}

		internal void SetqBCMono(string qBCMono)
		{
			this.fqBCMono = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMono));
		}

		internal void SetvICMSMono(string vICMSMono)
		{
			this.fvICMSMono = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSMono));
		}

		internal void SetqBCMonoReten(string qBCMonoReten)
		{
			this.fqBCMonoReten = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMonoReten));
		}

		internal void SetvICMSMonoReten(string vICMSMonoReten)
		{
			this.fvICMSMonoReten = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSMonoReten));
		}

		internal void SetqBCMonoRet(string qBCMonoRet)
		{
			this.fqBCMonoRet = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMonoRet));
		}

		internal void SetvICMSMonoRet(string vICMSMonoRet)
		{
			this.fvICMSMonoRet = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSMonoRet));
		}

		internal void SetvProd(string vProd)
		{
			this.fvProd = untTrataStrings.VerificaCaracteres(vProd);
		}

		internal void SetvFrete(string vFrete)
		{
			this.fvFrete = untTrataStrings.VerificaCaracteres(vFrete);
		}

		internal void SetvSeg(string vSeg)
		{
			vSeg = untTrataStrings.VerificaCaracteres(vSeg);
			if (string.IsNullOrEmpty(Elrevia.Vcl.Units.SysUtils.Trim(vSeg)))
			{
				this.fvSeg = "0.00";
			}
			else
			{
				this.fvSeg = vSeg;
			}
		}

		internal void SetvDesc(string vDesc)
		{
			this.fvDesc = untTrataStrings.VerificaCaracteres(vDesc);
		}

		internal void SetvII(string vII)
		{
			this.fvII = untTrataStrings.VerificaCaracteres(vII);
		}

		internal void SetvIPI(string vIPI)
		{
			this.fvIPI = untTrataStrings.VerificaCaracteres(vIPI);
		}

		internal void SetvIPIDevol(string vIPIDevol)
		{
			this.fvIPIDevol = untTrataStrings.VerificaCaracteres(vIPIDevol);
		}

		internal void SetvPIS(string vPIS)
		{
			this.fvPIS = untTrataStrings.VerificaCaracteres(vPIS);
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.VerificaCaracteres(vCOFINS);
		}

		internal void SetvOutro(string vOutro)
		{
			this.fvOutro = untTrataStrings.VerificaCaracteres(vOutro);
		}

		internal void SetvNF(string vNF)
		{
			this.fvNF = untTrataStrings.VerificaCaracteres(vNF);
		}

		internal void SetvTotTrib(string vTotTrib)
		{
			this.fvTotTrib = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vTotTrib));
		}

		[Browsable(false)]
		public string vBC
		{
			get
			{
				string tmpRes = this.fvBC;
				return tmpRes;
			}
			set
			{
				this.SetvBC(value);
			}
		}

		[Browsable(false)]
		public string vICMS
		{
			get
			{
				string tmpRes = this.fvICMS;
				return tmpRes;
			}
			set
			{
				this.SetvICMS(value);
			}
		}

		[Browsable(false)]
		public string vICMSDeson
		{
			get
			{
				string tmpRes = this.fvICMSDeson;
				return tmpRes;
			}
			set
			{
				this.SetvICMSDeson(value);
			}
		}

		[Browsable(false)]
		public string vFCPUFDest
		{
			get
			{
				string tmpRes = this.fvFCPUFDest;
				return tmpRes;
			}
			set
			{
				this.SetvFCPUFDest(value);
			}
		}

		[Browsable(false)]
		public string vICMSUFDest
		{
			get
			{
				string tmpRes = this.fvICMSUFDest;
				return tmpRes;
			}
			set
			{
				this.SetvICMSUFDest(value);
			}
		}

		[Browsable(false)]
		public string vICMSUFRemet
		{
			get
			{
				string tmpRes = this.fvICMSUFRemet;
				return tmpRes;
			}
			set
			{
				this.SetvICMSUFRemet(value);
			}
		}

		[Browsable(false)]
		public string vFCP
		{
			get
			{
				string tmpRes = this.fvFCP;
				return tmpRes;
			}
			set
			{
				this.SetvFCP(value);
			}
		}

		[Browsable(false)]
		public string vBCST
		{
			get
			{
				string tmpRes = this.fvBCST;
				return tmpRes;
			}
			set
			{
				this.SetvBCST(value);
			}
		}

		[Browsable(false)]
		public string vST
		{
			get
			{
				string tmpRes = this.fvST;
				return tmpRes;
			}
			set
			{
				this.SetvST(value);
			}
		}

		[Browsable(false)]
		public string vFCPST
		{
			get
			{
				string tmpRes = this.fvFCPST;
				return tmpRes;
			}
			set
			{
				this.SetvFCPST(value);
			}
		}

		[Browsable(false)]
		public string vFCPSTRet
		{
			get
			{
				string tmpRes = this.fvFCPSTRet;
				return tmpRes;
			}
			set
			{
				this.SetvFCPSTRet(value);
			}
		}

		[Browsable(false)]
		public string qBCMono
		{
			get
			{
				string tmpRes = this.fqBCMono;
				return tmpRes;
			}
			set
			{
				this.SetqBCMono(value);
			}
		}

		[Browsable(false)]
		public string vICMSMono
		{
			get
			{
				string tmpRes = this.fvICMSMono;
				return tmpRes;
			}
			set
			{
				this.SetvICMSMono(value);
			}
		}

		[Browsable(false)]
		public string qBCMonoReten
		{
			get
			{
				string tmpRes = this.fqBCMonoReten;
				return tmpRes;
			}
			set
			{
				this.SetqBCMonoReten(value);
			}
		}

		[Browsable(false)]
		public string vICMSMonoReten
		{
			get
			{
				string tmpRes = this.fvICMSMonoReten;
				return tmpRes;
			}
			set
			{
				this.SetvICMSMonoReten(value);
			}
		}

		[Browsable(false)]
		public string qBCMonoRet
		{
			get
			{
				string tmpRes = this.fqBCMonoRet;
				return tmpRes;
			}
			set
			{
				this.SetqBCMonoRet(value);
			}
		}

		[Browsable(false)]
		public string vICMSMonoRet
		{
			get
			{
				string tmpRes = this.fvICMSMonoRet;
				return tmpRes;
			}
			set
			{
				this.SetvICMSMonoRet(value);
			}
		}

		[Browsable(false)]
		public string vProd
		{
			get
			{
				string tmpRes = this.fvProd;
				return tmpRes;
			}
			set
			{
				this.SetvProd(value);
			}
		}

		[Browsable(false)]
		public string vFrete
		{
			get
			{
				string tmpRes = this.fvFrete;
				return tmpRes;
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
				string tmpRes = this.fvSeg;
				return tmpRes;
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
				string tmpRes = this.fvDesc;
				return tmpRes;
			}
			set
			{
				this.SetvDesc(value);
			}
		}

		[Browsable(false)]
		public string vII
		{
			get
			{
				string tmpRes = this.fvII;
				return tmpRes;
			}
			set
			{
				this.SetvII(value);
			}
		}

		[Browsable(false)]
		public string vIPI
		{
			get
			{
				string tmpRes = this.fvIPI;
				return tmpRes;
			}
			set
			{
				this.SetvIPI(value);
			}
		}

		[Browsable(false)]
		public string vIPIDevol
		{
			get
			{
				string tmpRes = this.fvIPIDevol;
				return tmpRes;
			}
			set
			{
				this.SetvIPIDevol(value);
			}
		}

		[Browsable(false)]
		public string vPIS
		{
			get
			{
				string tmpRes = this.fvPIS;
				return tmpRes;
			}
			set
			{
				this.SetvPIS(value);
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				string tmpRes = this.fvCOFINS;
				return tmpRes;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		[Browsable(false)]
		public string vOutro
		{
			get
			{
				string tmpRes = this.fvOutro;
				return tmpRes;
			}
			set
			{
				this.SetvOutro(value);
			}
		}

		[Browsable(false)]
		public string vNF
		{
			get
			{
				string tmpRes = this.fvNF;
				return tmpRes;
			}
			set
			{
				this.SetvNF(value);
			}
		}

		[Browsable(false)]
		public string vTotTrib
		{
			get
			{
				string tmpRes = this.fvTotTrib;
				return tmpRes;
			}
			set
			{
				this.SetvTotTrib(value);
			}
		}
	}

	[XmlType(Namespace  = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	public class TNFeInfNFeTotalISSQNtot 
	{
		internal string fvServ;

		internal string fvBC;

		internal string fvISS;

		internal string fvPIS;

		internal string fvCOFINS;

		internal string fdCompet;

		internal string fvDeducao;

		internal string fvOutro;

		internal string fvDescIncond;

		internal string fvDescCond;

		internal string fvISSRet;

		internal string fcRegTrib;

		internal bool fcRegTribSpecified;

		internal void SetvServ(string vServ)
		{
			this.fvServ = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vServ));
		}

		internal void SetvBC(string vBC)
		{
			this.fvBC = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vBC));
		}

		internal void SetvISS(string vISS)
		{
			this.fvISS = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vISS));
		}

		internal void SetvPIS(string vPIS)
		{
			this.fvPIS = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vPIS));
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vCOFINS));
		}

		internal void SetdCompet(string dCompet)
		{
			this.fdCompet = untTrataStrings.VerificaCaracteres(dCompet);
		}

		internal void SetvDeducao(string vDeducao)
		{
			this.fvDeducao = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vDeducao));
		}

		internal void SetvOutro(string vOutro)
		{
			this.fvOutro = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vOutro));
		}

		internal void SetvDescIncond(string vDescIncond)
		{
			this.fvDescIncond = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vDescIncond));
		}

		internal void SetvDescCond(string vDescCond)
		{
			this.fvDescCond = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vDescCond));
		}

		internal void SetvISSRet(string vISSRet)
		{
			this.fvISSRet = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vISSRet));
		}

		internal void SetcRegTrib(string cRegTrib)
		{
			this.fcRegTrib = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(cRegTrib));
		}

		[Browsable(false)]
		public string vServ
		{
			get
			{
				string tmpRes = this.fvServ;
				return tmpRes;
			}
			set
			{
				this.SetvServ(value);
			}
		}

		[Browsable(false)]
		public string vBC
		{
			get
			{
				string tmpRes = this.fvBC;
				return tmpRes;
			}
			set
			{
				this.SetvBC(value);
			}
		}

		[Browsable(false)]
		public string vISS
		{
			get
			{
				string tmpRes = this.fvISS;
				return tmpRes;
			}
			set
			{
				this.SetvISS(value);
			}
		}

		[Browsable(false)]
		public string vPIS
		{
			get
			{
				string tmpRes = this.fvPIS;
				return tmpRes;
			}
			set
			{
				this.SetvPIS(value);
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				string tmpRes = this.fvCOFINS;
				return tmpRes;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		[Browsable(false)]
		public string dCompet
		{
			get
			{
				string tmpRes = this.fdCompet;
				return tmpRes;
			}
			set
			{
				this.SetdCompet(value);
			}
		}

		[Browsable(false)]
		public string vDeducao
		{
			get
			{
				string tmpRes = this.fvDeducao;
				return tmpRes;
			}
			set
			{
				this.SetvDeducao(value);
			}
		}

		[Browsable(false)]
		public string vOutro
		{
			get
			{
				string tmpRes = this.fvOutro;
				return tmpRes;
			}
			set
			{
				this.SetvOutro(value);
			}
		}

		[Browsable(false)]
		public string vDescIncond
		{
			get
			{
				string tmpRes = this.fvDescIncond;
				return tmpRes;
			}
			set
			{
				this.SetvDescIncond(value);
			}
		}

		[Browsable(false)]
		public string vDescCond
		{
			get
			{
				string tmpRes = this.fvDescCond;
				return tmpRes;
			}
			set
			{
				this.SetvDescCond(value);
			}
		}

		[Browsable(false)]
		public string vISSRet
		{
			get
			{
				string tmpRes = this.fvISSRet;
				return tmpRes;
			}
			set
			{
				this.SetvISSRet(value);
			}
		}

		[Browsable(false)]
		public string cRegTrib
		{
			get
			{
				string tmpRes = this.fcRegTrib;
				return tmpRes;
			}
			set
			{
				this.SetcRegTrib(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore()]
		public bool cRegTribSpecified
		{
			get
			{
				bool tmpRes = this.fcRegTribSpecified;
				return tmpRes;
			}
			set
			{
				this.fcRegTribSpecified = value;
			}
		}
	}
}
