using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;

namespace untClasseSATCFe
{
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr
	{
		
		internal string fcST;
		
		internal string[] fitems;
		
		internal COFINSOutrElementName[] fitemsElementName;
		
		internal string fvCOFINS;
		
		/// <remarks/>
		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.fcST = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("qBCProd", typeof(string))]
		[XmlElementAttribute("pCOFINS", typeof(string))]
		[XmlElementAttribute("vAliqProd", typeof(string))]
		[XmlElementAttribute("vBC", typeof(string))]
		[XmlChoiceIdentifierAttribute("ItemsElementName")]
		[Browsable(false)]
		public string[] Items
		{
			get
			{
				return this.fitems;
			}
			set
			{
				this.fitems = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("ItemsElementName")]
		[XmlIgnoreAttribute()]
		[Browsable(false)]
		public COFINSOutrElementName[] ItemsElementName
		{
			get
			{
				return this.fitemsElementName;
			}
			set
			{
				this.fitemsElementName = value;
			}
		}
		
		/// <remarks/>
		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}
		public void SetaOcorItems(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr thisB = this;
			string[] LArqA0 = thisB.fitems;
			int LStart1 = Tam;
			if (Tam < 0)
			{
				LStart1 = 0;
			}
			string[] LArqTemp0 = new string[LStart1];
			string[] LArqTemp1 = LArqTemp0;
			if ((Tam > 0) && (LArqA0 != null))
			{
				int LSizeCopy3 = LArqA0.Length;
				if (LSizeCopy3 > Tam)
				{
					LSizeCopy3 = Tam;
				}
				if (LSizeCopy3 > 0)
				{
					System.Array.Copy(LArqA0, 0, LArqTemp1, 0, LSizeCopy3);
				}
			}
			thisB.fitems = LArqTemp0;
			int LBegin4 = 0;
			int LTam5 = Tam - 1;
			for (int LInd6 = LBegin4; LInd6 <= LTam5; LInd6 += 1)
			{
				Items[LInd6] = null;
			}
		}
		
		public void SetaOcorItemsElementName(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr thisB = this;
			COFINSOutrElementName[] LArqB0 = thisB.fitemsElementName;
			int LStart1 = Tam;
			if (Tam < 0)
			{
				LStart1 = 0;
			}
			COFINSOutrElementName[] LArqTemp0 = new COFINSOutrElementName[LStart1];
			COFINSOutrElementName[] LArqTemp1 = LArqTemp0;
			if ((Tam > 0) && (LArqB0 != null))
			{
				int LSizeCopy3 = LArqB0.Length;
				if (LSizeCopy3 > Tam)
				{
					LSizeCopy3 = Tam;
				}
				if (LSizeCopy3 > 0)
				{
					System.Array.Copy(LArqB0, 0, LArqTemp1, 0, LSizeCopy3);
				}
			}
			thisB.fitemsElementName = LArqTemp0;
			int LBegin4 = 0;
			int LTam5 = Tam - 1;
			for (int LInd6 = LBegin4; LInd6 <= LTam5; LInd6 += 1)
			{
				ItemsElementName[LInd6] = COFINSOutrElementName.copCOFINS;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde
	{
		
		internal string fcST;
		
		internal string fqBCProd;
		
		internal string fvAliqProd;
		
		internal string fvCOFINS;
		
		/// <remarks/>
		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.fcST = value;
			}
		}
		
		/// <remarks/>
		[Browsable(false)]
		public string qBCProd
		{
			get
			{
				return this.fqBCProd;
			}
			set
			{
				this.fqBCProd = value;
			}
		}
		
		/// <remarks/>
		[Browsable(false)]
		public string vAliqProd
		{
			get
			{
				return this.fvAliqProd;
			}
			set
			{
				this.fvAliqProd = value;
			}
		}
		
		/// <remarks/>
		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN
	{
		
		internal string fcST;
		
		/// <remarks/>
		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.fcST = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoCOFINSST
	{
		
		internal string[] fitems;
		
		internal COFINSSTElementName[] fitemsElementName;
		
		internal string fvCOFINS;
		
		/// <remarks/>
		[XmlElementAttribute("qBCProd", typeof(string))]
		[XmlElementAttribute("pCOFINS", typeof(string))]
		[XmlElementAttribute("vAliqProd", typeof(string))]
		[XmlElementAttribute("vBC", typeof(string))]
		[XmlChoiceIdentifierAttribute("ItemsElementName")]
		[Browsable(false)]
		public string[] Items
		{
			get
			{
				return this.fitems;
			}
			set
			{
				this.fitems = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("ItemsElementName")]
		[XmlIgnoreAttribute()]
		[Browsable(false)]
		public COFINSSTElementName[] ItemsElementName
		{
			get
			{
				return this.fitemsElementName;
			}
			set
			{
				this.fitemsElementName = value;
			}
		}
		
		/// <remarks/>
		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}
		public void SetaOcorItems(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSST thisB = this;
			string[] LArqA0 = thisB.fitems;
			int LStart1 = Tam;
			if (Tam < 0)
			{
				LStart1 = 0;
			}
			string[] LArqTemp0 = new string[LStart1];
			string[] LArqTemp1 = LArqTemp0;
			if ((Tam > 0) && (LArqA0 != null))
			{
				int LSizeCopy3 = LArqA0.Length;
				if (LSizeCopy3 > Tam)
				{
					LSizeCopy3 = Tam;
				}
				if (LSizeCopy3 > 0)
				{
					System.Array.Copy(LArqA0, 0, LArqTemp1, 0, LSizeCopy3);
				}
			}
			thisB.fitems = LArqTemp0;
			int LBegin4 = 0;
			int LTam5 = Tam - 1;
			for (int LInd6 = LBegin4; LInd6 <= LTam5; LInd6 += 1)
			{
				Items[LInd6] = null;
			}
		}
		
		public void SetaOcorItemsElementName(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSST thisB = this;
			COFINSSTElementName[] LArqB0 = thisB.fitemsElementName;
			int LStart1 = Tam;
			if (Tam < 0)
			{
				LStart1 = 0;
			}
			COFINSSTElementName[] LArqTemp0 = new COFINSSTElementName[LStart1];
			COFINSSTElementName[] LArqTemp1 = LArqTemp0;
			if ((Tam > 0) && (LArqB0 != null))
			{
				int LSizeCopy3 = LArqB0.Length;
				if (LSizeCopy3 > Tam)
				{
					LSizeCopy3 = Tam;
				}
				if (LSizeCopy3 > 0)
				{
					System.Array.Copy(LArqB0, 0, LArqTemp1, 0, LSizeCopy3);
				}
			}
			thisB.fitemsElementName = LArqTemp0;
			int LBegin4 = 0;
			int LTam5 = Tam - 1;
			for (int LInd6 = LBegin4; LInd6 <= LTam5; LInd6 += 1)
			{
				ItemsElementName[LInd6] = COFINSSTElementName.cspCOFINS;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class envCFeCFeInfCFeDetImpostoICMS
	{
		
		internal object fitem;
		
		/// <remarks/>
		[XmlElementAttribute("ICMS40", typeof(envCFeCFeInfCFeDetImpostoICMSICMS40))]
		[XmlElementAttribute("ICMS00", typeof(envCFeCFeInfCFeDetImpostoICMSICMS00))]
		[XmlElementAttribute("ICMSSN900", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN900))]
		[XmlElementAttribute("ICMSSN102", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN102))]
		[Browsable(false)]
		public object Item
		{
			get
			{
				return this.fitem;
			}
			set
			{
				this.fitem = value;
			}
		}
	}
}
