namespace untClasseRetConsStatServ
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlRootAttribute("retConsStatServ", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseRetConsStatServ")]
	public class TRetConsStatServ : untClasseBase.TRetObjetoBase
	{
		
		private string ftpAmb;
		
		private string fverAplic;
		
		private string fcStat;
		
		private string fxMotivo;
		
		private string fcUF;
		
		private System.DateTime fdhRecbto;
		
		private string ftMed;
		
		private System.DateTime fdhRetorno;
		private bool fdhRetornoSpecified;
		
		private string fxObs;
		
		private string fversao;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tpAmb {
			get {
				return this.ftpAmb;
			}
			set {
				this.ftpAmb = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string verAplic {
			get {
				return this.fverAplic;
			}
			set {
				this.fverAplic = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cStat {
			get {
				return this.fcStat;
			}
			set {
				this.fcStat = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string xMotivo {
			get {
				return this.fxMotivo;
			}
			set {
				this.fxMotivo = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string cUF {
			get {
				return this.fcUF;
			}
			set {
				this.fcUF = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.DateTime dhRecbto {
			get {
				return this.fdhRecbto;
			}
			set {
				this.fdhRecbto = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string tMed {
			get {
				return this.ftMed;
			}
			set {
				this.ftMed = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.DateTime dhRetorno {
			get {
				return this.fdhRetorno;
			}
			set {
				this.fdhRetorno = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool dhRetornoSpecified {
			get {
				return this.fdhRetornoSpecified;
			}
			set {
				this.fdhRetornoSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string xObs {
			get {
				return this.fxObs;
			}
			set {
				this.fxObs = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string versao {
			get {
				return this.fversao;
			}
			set {
				this.fversao = value;
			}
		}
        public void Free() { Elrevia.Delphi.TObjectHelper.Free(this); }
        static TRetConsStatServ() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsStatServ.Units.untClasseRetConsStatServ).TypeHandle); }
	}
}
