namespace untClasseConsStatServ
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlRootAttribute("consStatServ", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseConsStatServ")]
	public class TConsStatServ : untClasseBase.TObjetoBase
	{
		
		private string ftpAmb;
		
		private string fcUF;
		        
		private string fxServ;
		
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
		public string cUF {
			get {
				return this.fcUF;
			}
			set {
				this.fcUF = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[System.ComponentModel.Browsable(false)]
		public string xServ {
			get {
				return this.fxServ;
			}
			set {
				this.fxServ = value;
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
        static TConsStatServ() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConsStatServ.Units.untClasseConsStatServ).TypeHandle); }
	}
}
