using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Elrevia.Delphi;

using untClasseEnviNFe.Units;
using untTrataStrings.Units;

namespace untClasseEnviNFe {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdVeicProd {
		
		internal string ftpOp;
		
		internal string fchassi;
		
		internal string fcCor;
		
		internal string fxCor;
		
		internal string fpot;
		
		internal string fcilin;
		
		internal string fpesoL;
		
		internal string fpesoB;
		
		internal string fnSerie;
		
		internal string ftpComb;
		
		internal string fnMotor;
		
		internal string fcMT;
		
		internal string fdist;
		
		internal string fanoMod;
		
		internal string fanoFab;
		
		internal string ftpPint;
		
		internal string ftpVeic;
		
		internal string fespVeic;
		
		internal string fvIN;
		
		internal string fcondVeic;
		
		internal string fcMod;
		
		internal string fcCorDENATRAN;
		
		internal string flota;
		
		internal string ftpRest;
		
		internal void SettpOp(string tpOp) {
			ftpOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpOp);
		}
		
		internal void Setchassi(string chassi) {
			fchassi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(chassi);
		}
		
		internal void SetcCor(string cCor) {
			fcCor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCor);
		}
		
		internal void SetxCor(string xCor) {
			fxCor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCor);
		}
		
		internal void Setpot(string pot) {
			fpot = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pot);
		}
		
		internal void Setcilin(string cilin) {
			fcilin = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cilin);
		}
		
		internal void SetpesoL(string pesoL) {
			fpesoL = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoL);
		}
		
		internal void SetpesoB(string pesoB) {
			fpesoB = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoB);
		}
		
		internal void SetnSerie(string nSerie) {
			fnSerie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nSerie);
		}
		
		internal void SettpComb(string tpComb) {
			ftpComb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpComb);
		}
		
		internal void SetnMotor(string nMotor) {
			fnMotor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nMotor);
		}
		
		internal void SetcMT(string cMT) {
			fcMT = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMT);
		}
		
		internal void Setdist(string dist) {
			fdist = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dist);
		}
		
		internal void SetanoMod(string anoMod) {
			fanoMod = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(anoMod);
		}
		
		internal void SetanoFab(string anoFab) {
			fanoFab = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(anoFab);
		}
		
		internal void SettpPint(string tpPint) {
			ftpPint = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpPint);
		}
		
		internal void SettpVeic(string tpVeic) {
			ftpVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpVeic);
		}
		
		internal void SetespVeic(string espVeic) {
			fespVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(espVeic);
		}
		
		internal void SetvIN(string vIN) {
			fvIN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIN);
		}
		
		internal void SetcondVeic(string condVeic) {
			fcondVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(condVeic);
		}
		
		internal void SetcMod(string cMod) {
			fcMod = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMod);
		}
		
		internal void SetcCorDENATRAN(string cCorDENATRAN) {
			fcCorDENATRAN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCorDENATRAN);
		}
		
		internal void Setlota(string lota) {
			flota = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(lota);
		}
		
		internal void SettpRest(string tpRest) {
			ftpRest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpRest);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string tpOp {
			get {
				return this.ftpOp;
			}
			set {
				this.SettpOp(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string chassi {
			get {
				return this.fchassi;
			}
			set {
				this.Setchassi(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cCor {
			get {
				return this.fcCor;
			}
			set {
				this.SetcCor(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string xCor {
			get {
				return this.fxCor;
			}
			set {
				this.SetxCor(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string pot {
			get {
				return this.fpot;
			}
			set {
				this.Setpot(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cilin {
			get {
				return this.fcilin;
			}
			set {
				this.Setcilin(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string pesoL {
			get {
				return this.fpesoL;
			}
			set {
				this.SetpesoL(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string pesoB {
			get {
				return this.fpesoB;
			}
			set {
				this.SetpesoB(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string nSerie {
			get {
				return this.fnSerie;
			}
			set {
				this.SetnSerie(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tpComb {
			get {
				return this.ftpComb;
			}
			set {
				this.SettpComb(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string nMotor {
			get {
				return this.fnMotor;
			}
			set {
				this.SetnMotor(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string CMT {
			get {
				return this.fcMT;
			}
			set {
				this.SetcMT(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string dist {
			get {
				return this.fdist;
			}
			set {
				this.Setdist(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string anoMod {
			get {
				return this.fanoMod;
			}
			set {
				this.SetanoMod(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string anoFab {
			get {
				return this.fanoFab;
			}
			set {
				this.SetanoFab(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tpPint {
			get {
				return this.ftpPint;
			}
			set {
				this.SettpPint(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tpVeic {
			get {
				return this.ftpVeic;
			}
			set {
				this.SettpVeic(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string espVeic {
			get {
				return this.fespVeic;
			}
			set {
				this.SetespVeic(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string VIN {
			get {
				return this.fvIN;
			}
			set {
				this.SetvIN(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string condVeic {
			get {
				return this.fcondVeic;
			}
			set {
				this.SetcondVeic(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cMod {
			get {
				return this.fcMod;
			}
			set {
				this.SetcMod(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cCorDENATRAN {
			get {
				return this.fcCorDENATRAN;
			}
			set {
				this.SetcCorDENATRAN(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string lota {
			get {
				return this.flota;
			}
			set {
				this.Setlota(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tpRest {
			get {
				return this.ftpRest;
			}
			set {
				this.SettpRest(value);
			}
		}
	}
}
