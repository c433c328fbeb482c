/*
 * The XmlSerializer writes this class under the consReciNFe root in the portalfiscal namespace.
 * tpAmb and nRec become token elements, and versao becomes a token attribute on the root.
 */
namespace untClasseConsReciNFe
{
	/// <summary>
	/// The receipt query (consReciNFe): asks SEFAZ for the result of a batch by its receipt number.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlRootAttribute("consReciNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseConsReciNFe")]
	public class TConsReciNFe : untClasseBase.TObjetoBase
	{
		private string ftpAmb;

		private string fnRec;

		private string fversao;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string tpAmb {
			get { return this.ftpAmb; }
			set { this.ftpAmb = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string nRec {
			get { return this.fnRec; }
			set { this.fnRec = value; }
		}

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
		public string versao {
			get { return this.fversao; }
			set { this.fversao = value; }
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is first used, so
		/// unit-wide state is set up before any query object exists.
		/// </summary>
		static TConsReciNFe() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConsReciNFe.Units.untClasseConsReciNFe).TypeHandle); }
	}
}
