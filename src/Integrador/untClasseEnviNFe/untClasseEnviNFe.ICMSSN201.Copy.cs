using System;
using System.Windows.Forms;
using System.Diagnostics;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.SysInit;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoICMSICMSSN201
	{
		
		internal string forig;
		
		internal string fcSOSN;
		
		internal string fmodBCST;
		
		internal string fpMVAST;
		
		internal string fpRedBCST;
		
		internal string fvBCST;
		
		internal string fpICMSST;
		
		internal string fvICMSST;
		
		internal string fvBCFCPST;
		
		internal string fpFCPST;
		
		internal string fvFCPST;
		
		internal string fpCredSN;
		
		internal string fvCredICMSSN;
		
		internal void Setorig(string orig)
		{
			forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcSOSN(string cSOSN)
		{
			fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
		}
		
		internal void SetmodBCST(string modBCST)
		{
			fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
		}
		
		internal void SetpMVAST(string pMVAST)
		{
			fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
		}
		
		internal void SetpRedBCST(string pRedBCST)
		{
			fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
		}
		
		internal void SetvBCST(string vBCST)
		{
			fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
		}
		
		internal void SetpICMSST(string pICMSST)
		{
			fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
		}
		
		internal void SetvICMSST(string vICMSST)
		{
			fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
		}
		
		internal void SetvBCFCPST(string vBCFCPST)
		{
			fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
		}
		
		internal void SetpFCPST(string pFCPST)
		{
			fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
		}
		
		internal void SetvFCPST(string vFCPST)
		{
			fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
		}
		
		internal void SetpCredSN(string pCredSN)
		{
			fpCredSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredSN);
		}
		
		internal void SetvCredICMSSN(string vCredICMSSN)
		{
			fvCredICMSSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredICMSSN);
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string orig
		{
			get
			{
				string Result = forig;
				return Result;
			}
			set
			{
				Setorig(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string CSOSN
		{
			get
			{
				string Result = fcSOSN;
				return Result;
			}
			set
			{
				SetcSOSN(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string modBCST
		{
			get
			{
				string Result = fmodBCST;
				return Result;
			}
			set
			{
				SetmodBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pMVAST
		{
			get
			{
				string Result = fpMVAST;
				return Result;
			}
			set
			{
				SetpMVAST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pRedBCST
		{
			get
			{
				string Result = fpRedBCST;
				return Result;
			}
			set
			{
				SetpRedBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCST
		{
			get
			{
				string Result = fvBCST;
				return Result;
			}
			set
			{
				SetvBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pICMSST
		{
			get
			{
				string Result = fpICMSST;
				return Result;
			}
			set
			{
				SetpICMSST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vICMSST
		{
			get
			{
				string Result = fvICMSST;
				return Result;
			}
			set
			{
				SetvICMSST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCFCPST
		{
			get
			{
				string Result = fvBCFCPST;
				return Result;
			}
			set
			{
				SetvBCFCPST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pFCPST
		{
			get
			{
				string Result = fpFCPST;
				return Result;
			}
			set
			{
				SetpFCPST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vFCPST
		{
			get
			{
				string Result = fvFCPST;
				return Result;
			}
			set
			{
				SetvFCPST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pCredSN
		{
			get
			{
				string Result = fpCredSN;
				return Result;
			}
			set
			{
				SetpCredSN(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCredICMSSN
		{
			get
			{
				string Result = fvCredICMSSN;
				return Result;
			}
			set
			{
				SetvCredICMSSN(value);
			}
		}
		
		public TNFeInfNFeDetImpostoICMSICMSSN201()
		{
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoICMSICMSSN202
	{
		
		internal string forig;
		
		internal string fcSOSN;
		
		internal string fmodBCST;
		
		internal string fpMVAST;
		
		internal string fpRedBCST;
		
		internal string fvBCST;
		
		internal string fpICMSST;
		
		internal string fvICMSST;
		
		internal string fvBCFCPST;
		
		internal string fpFCPST;
		
		internal string fvFCPST;
		
		internal void Setorig(string orig)
		{
			forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcSOSN(string cSOSN)
		{
			fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
		}
		
		internal void SetmodBCST(string modBCST)
		{
			fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
		}
		
		internal void SetpMVAST(string pMVAST)
		{
			fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
		}
		
		internal void SetpRedBCST(string pRedBCST)
		{
			fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
		}
		
		internal void SetvBCST(string vBCST)
		{
			fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
		}
		
		internal void SetpICMSST(string pICMSST)
		{
			fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
		}
		
		internal void SetvICMSST(string vICMSST)
		{
			fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
		}
		
		internal void SetvBCFCPST(string vBCFCPST)
		{
			fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
		}
		
		internal void SetpFCPST(string pFCPST)
		{
			fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
		}
		
		internal void SetvFCPST(string vFCPST)
		{
			fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string orig
		{
			get
			{
				string Result = forig;
				return Result;
			}
			set
			{
				Setorig(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string CSOSN
		{
			get
			{
				string Result = fcSOSN;
				return Result;
			}
			set
			{
				SetcSOSN(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string modBCST
		{
			get
			{
				string Result = fmodBCST;
				return Result;
			}
			set
			{
				SetmodBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pMVAST
		{
			get
			{
				string Result = fpMVAST;
				return Result;
			}
			set
			{
				SetpMVAST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pRedBCST
		{
			get
			{
				string Result = fpRedBCST;
				return Result;
			}
			set
			{
				SetpRedBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCST
		{
			get
			{
				string Result = fvBCST;
				return Result;
			}
			set
			{
				SetvBCST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pICMSST
		{
			get
			{
				string Result = fpICMSST;
				return Result;
			}
			set
			{
				SetpICMSST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vICMSST
		{
			get
			{
				string Result = fvICMSST;
				return Result;
			}
			set
			{
				SetvICMSST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCFCPST
		{
			get
			{
				string Result = fvBCFCPST;
				return Result;
			}
			set
			{
				SetvBCFCPST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pFCPST
		{
			get
			{
				string Result = fpFCPST;
				return Result;
			}
			set
			{
				SetpFCPST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vFCPST
		{
			get
			{
				string Result = fvFCPST;
				return Result;
			}
			set
			{
				SetvFCPST(value);
			}
		}
		
		public TNFeInfNFeDetImpostoICMSICMSSN202()
		{
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoICMSICMSSN500
	{
		
		internal string forig;
		
		internal string fcSOSN;
		
		internal string fvBCSTRet;
		
		internal string fpST;
		
		internal string fvICMSSubstituto;
		
		internal string fvICMSSTRet;
		
		internal string fvBCFCPSTRet;
		
		internal string fpFCPSTRet;
		
		internal string fvFCPSTRet;
		
		internal string fpRedBCEfet;
		
		internal string fvBCEfet;
		
		internal string fpICMSEfet;
		
		internal string fvICMSEfet;
		
		internal void Setorig(string orig)
		{
			forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcSOSN(string cSOSN)
		{
			fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
		}
		
		internal void SetvBCSTRet(string vBCSTRet)
		{
			fvBCSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTRet);
		}
		
		internal void SetpST(string pST)
		{
			fpST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pST);
		}
		
		internal void SetvICMSSubstituto(string vICMSSubstituto)
		{
			if (string.IsNullOrEmpty(Elrevia.Vcl.Units.SysUtils.Trim(vICMSSubstituto)))
			{
				fvICMSSubstituto = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto));
			}
			else
			{
				fvICMSSubstituto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto);
			}
		}
		
		internal void SetvICMSSTRet(string vICMSSTRet)
		{
			fvICMSSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTRet);
		}
		
		internal void SetvBCFCPSTRet(string vBCFCPSTRet)
		{
			fvBCFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet));
		}
		
		internal void SetpFCPSTRet(string pFCPSTRet)
		{
			fpFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet));
		}
		
		internal void SetvFCPSTRet(string vFCPSTRet)
		{
			fvFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet));
		}
		
		internal void SetpRedBCEfet(string pRedBCEfet)
		{
			fpRedBCEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCEfet));
		}
		
		internal void SetvBCEfet(string vBCEfet)
		{
			fvBCEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCEfet));
		}
		
		internal void SetpICMSEfet(string pICMSEfet)
		{
			fpICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSEfet));
		}
		
		internal void SetvICMSEfet(string vICMSEfet)
		{
			fvICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSEfet));
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string orig
		{
			get
			{
				string Result = forig;
				return Result;
			}
			set
			{
				Setorig(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string CSOSN
		{
			get
			{
				string Result = fcSOSN;
				return Result;
			}
			set
			{
				SetcSOSN(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCSTRet
		{
			get
			{
				string Result = fvBCSTRet;
				return Result;
			}
			set
			{
				SetvBCSTRet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pST
		{
			get
			{
				string Result = fpST;
				return Result;
			}
			set
			{
				SetpST(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vICMSSubstituto
		{
			get
			{
				string Result = fvICMSSubstituto;
				return Result;
			}
			set
			{
				SetvICMSSubstituto(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vICMSSTRet
		{
			get
			{
				string Result = fvICMSSTRet;
				return Result;
			}
			set
			{
				SetvICMSSTRet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCFCPSTRet
		{
			get
			{
				string Result = fvBCFCPSTRet;
				return Result;
			}
			set
			{
				SetvBCFCPSTRet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pFCPSTRet
		{
			get
			{
				string Result = fpFCPSTRet;
				return Result;
			}
			set
			{
				SetpFCPSTRet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vFCPSTRet
		{
			get
			{
				string Result = fvFCPSTRet;
				return Result;
			}
			set
			{
				SetvFCPSTRet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pRedBCEfet
		{
			get
			{
				string Result = fpRedBCEfet;
				return Result;
			}
			set
			{
				SetpRedBCEfet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vBCEfet
		{
			get
			{
				string Result = fvBCEfet;
				return Result;
			}
			set
			{
				SetvBCEfet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string pICMSEfet
		{
			get
			{
				string Result = fpICMSEfet;
				return Result;
			}
			set
			{
				SetpICMSEfet(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vICMSEfet
		{
			get
			{
				string Result = fvICMSEfet;
				return Result;
			}
			set
			{
				SetvICMSEfet(value);
			}
		}
		
		public TNFeInfNFeDetImpostoICMSICMSSN500()
		{
		}
	}
}
