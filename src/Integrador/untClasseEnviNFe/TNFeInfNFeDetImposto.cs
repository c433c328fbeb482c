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
	public class TNFeInfNFeDetImposto {
		
		internal string fvTotTrib;
		
		internal object[] fitems;
		
		internal TNFeInfNFeDetImpostoPIS fpIS;
		
		internal TNFeInfNFeDetImpostoPISST fpISST;
		
		internal TNFeInfNFeDetImpostoCOFINS fcOFINS;
		
		internal TNFeInfNFeDetImpostoCOFINSST fcOFINSST;
		
		internal TNFeInfNFeDetImpostoICMSUFDest fiCMSUFDest;
		
		internal TIS fis;
		
		internal TTribNFe fiBSCBS;
		
		internal void SetvTotTrib(string vTotTrib) {
			fvTotTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTotTrib));
		}
		
		[System.ComponentModel.Browsable(false)]
		public string vTotTrib {
			get {
				return this.fvTotTrib;
			}
			set {
				this.SetvTotTrib(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute("ICMS", typeof(TNFeInfNFeDetImpostoICMS))]
		[System.Xml.Serialization.XmlElementAttribute("II", typeof(TNFeInfNFeDetImpostoII))]
		[System.Xml.Serialization.XmlElementAttribute("ISSQN", typeof(TNFeInfNFeDetImpostoISSQN))]
		[System.Xml.Serialization.XmlElementAttribute("IPI", typeof(TIpi))]
		public object[] Items {
			get {
				return this.fitems;
			}
			set {
				this.fitems = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeDetImpostoPIS PIS {
			get {
				return this.fpIS;
			}
			set {
				this.fpIS = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeDetImpostoPISST PISST {
			get {
				return this.fpISST;
			}
			set {
				this.fpISST = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeDetImpostoCOFINS COFINS {
			get {
				return this.fcOFINS;
			}
			set {
				this.fcOFINS = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeDetImpostoCOFINSST COFINSST {
			get {
				return this.fcOFINSST;
			}
			set {
				this.fcOFINSST = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeDetImpostoICMSUFDest ICMSUFDest {
			get {
				return this.fiCMSUFDest;
			}
			set {
				this.fiCMSUFDest = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("IS", IsNullable=false)]
		[System.ComponentModel.Browsable(false)]
		public TIS ISRT {
			get {
				return this.fis;
			}
			set {
				this.fis = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TTribNFe IBSCBS {
			get {
				return this.fiBSCBS;
			}
			set {
				this.fiBSCBS = value;
			}
		}
		public void SetaOcorImposto(int Tam) {
			TNFeInfNFeDetImposto Self = this;
			object[] F = Self.fitems;
			int N = Tam;
			if (Tam < 0)
				N = 0;
			object[] L = new object[N];
			if (Tam > 0 && F != null) {
				int C = F.Length;
				{
					if (C > Tam)
						C = Tam;
				}
				{
					if (C > 0)
						System.Array.Copy(F, L, C);
				}
			}
			Self.fitems = L;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoPIS {
		
		internal object fitem;
		
		[System.Xml.Serialization.XmlElementAttribute("PISAliq", typeof(TNFeInfNFeDetImpostoPISPISAliq))]
		[System.Xml.Serialization.XmlElementAttribute("PISNT", typeof(TNFeInfNFeDetImpostoPISPISNT))]
		[System.Xml.Serialization.XmlElementAttribute("PISOutr", typeof(TNFeInfNFeDetImpostoPISPISOutr))]
		[System.Xml.Serialization.XmlElementAttribute("PISQtde", typeof(TNFeInfNFeDetImpostoPISPISQtde))]
		[System.ComponentModel.Browsable(false)]
		public object Item {
			get {
				return this.fitem;
			}
			set {
				this.fitem = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
	[TUnitNameAttribute("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoPISPISAliq {
		
		internal string fcST;
		
		internal string fvBC;
		
		internal string fpPIS;
		
		internal string fvPIS;
		
		internal void SetcST(string cST) {
			fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetvBC(string vBC) {
			fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
		}
		
		internal void SetpPIS(string pPIS) {
			fpPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pPIS);
		}
		
		internal void SetvPIS(string vPIS) {
			fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string CST {
			get {
				return this.fcST;
			}
			set {
				this.SetcST(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string vBC {
			get {
				return this.fvBC;
			}
			set {
				this.SetvBC(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string pPIS {
			get {
				return this.fpPIS;
			}
			set {
				this.SetpPIS(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string vPIS {
			get {
				return this.fvPIS;
			}
			set {
				this.SetvPIS(value);
			}
		}
	}
}
