using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using System.ComponentModel;
using untTrataStrings;
using System.Xml.Serialization;
namespace untClasseEnviNFe {

	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeDetImpostoICMSICMS10 {
		internal void Setorig(string orig){
		forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
	}
	internal void SetcST(string cST){
		fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
	}
	internal void SetmodBC(string modBC){
		fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
	}
	internal void SetvBC(string vBC){
		fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
	}
	internal void SetpICMS(string pICMS){
		fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
	}
	internal void SetvICMS(string vICMS){
		fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
	}
	internal void SetvBCFCP(string vBCFCP){
		fvBCFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP));
	}
	internal void SetpFCP(string pFCP){
		fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
	}
	internal void SetvFCP(string vFCP){
		fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
	}
	internal void SetmodBCST(string modBCST){
		fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
	}
	internal void SetpMVAST(string pMVAST){
		if ((SysUtils.Trim(fmodBCST)) == "4") {
			fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST);
		}
		else {
			fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
		}
	}
	internal void SetpRedBCST(string pRedBCST){
		fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
	}
	internal void SetvBCST(string vBCST){
		fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
	}
	internal void SetpICMSST(string pICMSST){
		fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
	}
	internal void SetvICMSST(string vICMSST){
		fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
	}
	internal void SetvBCFCPST(string vBCFCPST){
		fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
	}
	internal void SetpFCPST(string pFCPST){
		fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
	}
	internal void SetvFCPST(string vFCPST){
		fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
	}
	internal void SetvICMSSTDeson(string vICMSSTDeson){
		fvICMSSTDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTDeson));
	}
	internal void SetmotDesICMSST(string motDesICMSST){
		fmotDesICMSST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMSST));
	}

		internal string forig;
		internal string fcST;
		internal string fmodBC;
		internal string fvBC;
		internal string fpICMS;
		internal string fvICMS;
		internal string fvBCFCP;
		internal string fpFCP;
		internal string fvFCP;
		internal string fmodBCST;
		internal string fpMVAST;
		internal string fpRedBCST;
		internal string fvBCST;
		internal string fpICMSST;
		internal string fvICMSST;
		internal string fvBCFCPST;
		internal string fpFCPST;
		internal string fvFCPST;
		internal string fvICMSSTDeson;
		internal string fmotDesICMSST;

[Browsable(false)]
public string orig {
			get {
				string temporaryVariable = forig;
				return temporaryVariable;
			}
			set {
			Setorig(value);
		}
	}

[Browsable(false)]
public string CST {
			get {
				string temporaryVariable2 = fcST;
				return temporaryVariable2;
			}
			set {
			SetcST(value);
		}
	}

[Browsable(false)]
public string modBC {
			get {
				string temporaryVariable3 = fmodBC;
				return temporaryVariable3;
			}
			set {
			SetmodBC(value);
		}
	}

[Browsable(false)]
public string vBC {
			get {
				string temporaryVariable4 = fvBC;
				return temporaryVariable4;
			}
			set {
			SetvBC(value);
		}
	}

[Browsable(false)]
public string pICMS {
			get {
				string temporaryVariable5 = fpICMS;
				return temporaryVariable5;
			}
			set {
			SetpICMS(value);
		}
	}

[Browsable(false)]
public string vICMS {
			get {
				string temporaryVariable6 = fvICMS;
				return temporaryVariable6;
			}
			set {
			SetvICMS(value);
		}
	}

[Browsable(false)]
public string vBCFCP {
			get {
				string temporaryVariable7 = fvBCFCP;
				return temporaryVariable7;
			}
			set {
			SetvBCFCP(value);
		}
	}

[Browsable(false)]
public string pFCP {
			get {
				string temporaryVariable8 = fpFCP;
				return temporaryVariable8;
			}
			set {
			SetpFCP(value);
		}
	}

[Browsable(false)]
public string vFCP {
			get {
				string temporaryVariable9 = fvFCP;
				return temporaryVariable9;
			}
			set {
			SetvFCP(value);
		}
	}

[Browsable(false)]
public string modBCST {
			get {
				string temporaryVariable10 = fmodBCST;
				return temporaryVariable10;
			}
			set {
			SetmodBCST(value);
		}
	}

[Browsable(false)]
public string pMVAST {
			get {
				string temporaryVariable11 = fpMVAST;
				return temporaryVariable11;
			}
			set {
			SetpMVAST(value);
		}
	}

[Browsable(false)]
public string pRedBCST {
			get {
				string temporaryVariable12 = fpRedBCST;
				return temporaryVariable12;
			}
			set {
			SetpRedBCST(value);
		}
	}

[Browsable(false)]
public string vBCST {
			get {
				string temporaryVariable13 = fvBCST;
				return temporaryVariable13;
			}
			set {
			SetvBCST(value);
		}
	}

[Browsable(false)]
public string pICMSST {
			get {
				string temporaryVariable14 = fpICMSST;
				return temporaryVariable14;
			}
			set {
			SetpICMSST(value);
		}
	}

[Browsable(false)]
public string vICMSST {
			get {
				string temporaryVariable15 = fvICMSST;
				return temporaryVariable15;
			}
			set {
			SetvICMSST(value);
		}
	}

[Browsable(false)]
public string vBCFCPST {
			get {
				string temporaryVariable16 = fvBCFCPST;
				return temporaryVariable16;
			}
			set {
			SetvBCFCPST(value);
		}
	}

[Browsable(false)]
public string pFCPST {
			get {
				string temporaryVariable17 = fpFCPST;
				return temporaryVariable17;
			}
			set {
			SetpFCPST(value);
		}
	}

[Browsable(false)]
public string vFCPST {
			get {
				string temporaryVariable18 = fvFCPST;
				return temporaryVariable18;
			}
			set {
			SetvFCPST(value);
		}
	}

[Browsable(false)]
public string vICMSSTDeson {
			get {
				string temporaryVariable19 = fvICMSSTDeson;
				return temporaryVariable19;
			}
			set {
			SetvICMSSTDeson(value);
		}
	}

[Browsable(false)]
public string motDesICMSST {
			get {
				string temporaryVariable20 = fmotDesICMSST;
				return temporaryVariable20;
			}
			set {
			SetmotDesICMSST(value);
		}
	}
	}
}
