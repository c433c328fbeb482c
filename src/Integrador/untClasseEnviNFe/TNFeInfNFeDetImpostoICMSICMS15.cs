using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Vcl;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using System.ComponentModel;
using untTrataStrings;
using System.Xml.Serialization;
namespace untClasseEnviNFe {

	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeDetImpostoICMSICMS15 {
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
	internal void SetqBCMonoReten(string qBCMonoReten){
		fqBCMonoReten = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoReten));
	}
	internal void SetadRemICMSReten(string adRemICMSReten){
		fadRemICMSReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMSReten);
	}
	internal void SetvICMSMonoReten(string vICMSMonoReten){
		fvICMSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoReten);
	}
	internal void SetpRedAdRem(string pRedAdRem){
		fpRedAdRem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedAdRem));
	}
	internal void SetmotRedAdRem(string motRedAdRem){
		fmotRedAdRem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motRedAdRem));
	}

		internal string forig;
		internal string fcST;
		internal string fqBCMono;
		internal string fadRemICMS;
		internal string fvICMSMono;
		internal string fqBCMonoReten;
		internal string fadRemICMSReten;
		internal string fvICMSMonoReten;
		internal string fpRedAdRem;
		internal string fmotRedAdRem;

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

[Browsable(false)]
public string qBCMonoReten {
			get {
				string temporaryVariable6 = fqBCMonoReten;
				return temporaryVariable6;
			}
			set {
			SetqBCMonoReten(value);
		}
	}

[Browsable(false)]
public string adRemICMSReten {
			get {
				string temporaryVariable7 = fadRemICMSReten;
				return temporaryVariable7;
			}
			set {
			SetadRemICMSReten(value);
		}
	}

[Browsable(false)]
public string vICMSMonoReten {
			get {
				string temporaryVariable8 = fvICMSMonoReten;
				return temporaryVariable8;
			}
			set {
			SetvICMSMonoReten(value);
		}
	}

[Browsable(false)]
public string pRedAdRem {
			get {
				string temporaryVariable9 = fpRedAdRem;
				return temporaryVariable9;
			}
			set {
			SetpRedAdRem(value);
		}
	}

[Browsable(false)]
public string motRedAdRem {
			get {
				string temporaryVariable10 = fmotRedAdRem;
				return temporaryVariable10;
			}
			set {
			SetmotRedAdRem(value);
		}
	}
	}
}
