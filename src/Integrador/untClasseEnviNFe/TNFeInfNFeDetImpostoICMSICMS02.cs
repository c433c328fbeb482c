using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using untTrataStrings;
using System.Xml.Serialization;
namespace untClasseEnviNFe {

	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeDetImpostoICMSICMS02 {
		internal void Setorig(string orig){
		forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
	}
	internal void SetcST(string cST){
		fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
	}
	internal void SetqBCMono(string qBCMono){
		fqBCMono = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMono));
	}
	internal void SetadRemICMS(string adRemICMS){
		fadRemICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMS);
	}
	internal void SetvICMSMono(string vICMSMono){
		fvICMSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMono);
	}

		internal string forig;
		internal string fcST;
		internal string fqBCMono;
		internal string fadRemICMS;
		internal string fvICMSMono;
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
public string qBCMono {
			get {
				string temporaryVariable3 = fqBCMono;
				return temporaryVariable3;
			}
			set {
			SetqBCMono(value);
		}
	}

[Browsable(false)]
public string adRemICMS {
			get {
				string temporaryVariable4 = fadRemICMS;
				return temporaryVariable4;
			}
			set {
			SetadRemICMS(value);
		}
	}

[Browsable(false)]
public string vICMSMono {
			get {
				string temporaryVariable5 = fvICMSMono;
				return temporaryVariable5;
			}
			set {
			SetvICMSMono(value);
		}
	}
	}
}
