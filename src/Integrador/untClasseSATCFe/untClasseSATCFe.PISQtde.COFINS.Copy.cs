/*
 * Holds XML-serializable data classes for tax groups of an item: a PIS group by quantity, a PIS
 * group carrying only a CST, a PIS ST group whose value elements are a choice, a COFINS wrapper
 * holding one of five variants, and two of those variants. Every value, including amounts and
 * rates, is a plain string behind a property, so XmlSerializer writes and reads the text exactly
 * as it was set, with no number formatting here. The PIS ST class pairs its Items array with a
 * parallel ItemsElementName array that names each element, and its two SetaOcor methods resize
 * those arrays before callers fill them. BrowsableAttribute(false) keeps the properties out of
 * designers and property grids.
 */
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoPISPISQtde {
		/// <summary>
		/// Kept as text, and a field left null is omitted from the XML by XmlSerializer.
		/// </summary>
		private string cSTField;
		
		private string qBCProdField;
		
		private string vAliqProdField;
		
		private string vPISField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string CST {
			get {
				return this.cSTField;
			}
			set {
				this.cSTField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string qBCProd {
			get {
				return this.qBCProdField;
			}
			set {
				this.qBCProdField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string vAliqProd {
			get {
				return this.vAliqProdField;
			}
			set {
				this.vAliqProdField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string vPIS {
			get {
				return this.vPISField;
			}
			set {
				this.vPISField = value;
			}
		}
	}
}
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoPISPISSN {
		private string cSTField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string CST {
			get {
				return this.cSTField;
			}
			set {
				this.cSTField = value;
			}
		}
	}
}
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoPISST {
		private string[] itemsField;
		
		private PISSTElementName[] itemsElementNameField;
		
		private string vPISField;
		
		/// <summary>
		/// The four XmlElement attributes list the names an entry may take, and XmlChoiceIdentifier
		/// points to ItemsElementName, whose entry at the same index decides the name Items[i] is
		/// written with, so both arrays must have equal length and matching order.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
        [global::System.Xml.Serialization.XmlElementAttribute("pPIS", typeof(string))]
        [global::System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
        [global::System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
		[global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public string[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		/// <summary>
		/// XmlIgnore keeps this array out of the XML, because it only steers the choice for Items
		/// while writing and records each entry's element name while reading.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		public PISSTElementName[] ItemsElementName {
			get {
				return this.itemsElementNameField;
			}
			set {
				this.itemsElementNameField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string vPIS {
			get {
				return this.vPISField;
			}
			set {
				this.vPISField = value;
			}
		}
		
		/// <summary>
		/// Resizes Items to Tam slots, treating a negative Tam as zero. For example, with 5
		/// existing entries and Tam 3, qtde is 3 and three entries are copied into the new array,
		/// while with Tam -2 the array becomes empty and the loop does not run.
		/// </summary>
		public void SetaOcorItems(int Tam) {
			string[] novo = new string[(Tam < 0) ? 0 : Tam];
			if ((Tam > 0) && (this.itemsField != null)) {
				int qtde = global::System.Math.Min(this.itemsField.Length, Tam);
				if (qtde > 0) {
					global::System.Array.Copy(this.itemsField, novo, qtde);
				}
			}
			this.itemsField = novo;
			// Each of the Tam slots is then set to null, leaving every entry for the caller to
			// assign.
			for (int i = 0; i < Tam; i++) {
				this.Items[i] = null;
			}
		}
		
		/// <summary>
		/// Same resizing as SetaOcorItems, applied to the name array. Call both with the same Tam
		/// so the pairing by index holds.
		/// </summary>
		public void SetaOcorItemsElementName(int Tam) {
			PISSTElementName[] novo = new PISSTElementName[(Tam < 0) ? 0 : Tam];
			if ((Tam > 0) && (this.itemsElementNameField != null)) {
				int qtde = global::System.Math.Min(this.itemsElementNameField.Length, Tam);
				if (qtde > 0) {
					global::System.Array.Copy(this.itemsElementNameField, novo, qtde);
				}
			}
			this.itemsElementNameField = novo;
			// Each slot is reset to pspPIS, so an entry the caller does not change is written
			// under that element name.
			for (int i = 0; i < Tam; i++) {
				this.ItemsElementName[i] = PISSTElementName.pspPIS;
			}
		}
	}
}
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINS {
		/// <summary>
		/// Holds a single COFINS variant object, and the element name it is written under comes
		/// from its runtime type.
		/// </summary>
		private object itemField;
		
		/// <summary>
		/// XmlSerializer matches the runtime type of Item against these five mappings, so Item must
		/// be one of the listed classes, or null, in which case no variant element is written.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Xml.Serialization.XmlElementAttribute("COFINSOutr", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr))]
        [global::System.Xml.Serialization.XmlElementAttribute("COFINSQtde", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde))]
        [global::System.Xml.Serialization.XmlElementAttribute("COFINSSN", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN))]
        [global::System.Xml.Serialization.XmlElementAttribute("COFINSAliq", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq))]
        [global::System.Xml.Serialization.XmlElementAttribute("COFINSNT", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
}
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq {
		private string cSTField;
		
		private string vBCField;
		
		private string pCOFINSField;
		
		private string vCOFINSField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string CST {
			get {
				return this.cSTField;
			}
			set {
				this.cSTField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string vBC {
			get {
				return this.vBCField;
			}
			set {
				this.vBCField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string pCOFINS {
			get {
				return this.pCOFINSField;
			}
			set {
				this.pCOFINSField = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string vCOFINS {
			get {
				return this.vCOFINSField;
			}
			set {
				this.vCOFINSField = value;
			}
		}
	}
}
namespace untClasseSATCFe
{
	[global::System.Serializable()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT {
		private string cSTField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string CST {
			get {
				return this.cSTField;
			}
			set {
				this.cSTField = value;
			}
		}
	}
}
