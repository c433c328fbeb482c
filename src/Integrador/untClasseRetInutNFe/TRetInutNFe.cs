using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Delphi.Vcl.Components;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Elrevia.Vcl.Designtime;
using System.ComponentModel.Design;
using untClasseBase;

namespace untClasseRetInutNFe
{
	namespace Units
	{
	}

	[System.Xml.Serialization.XmlRootAttribute("retInutNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitName("untClasseRetInutNFe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	public class TRetInutNFe : TRetObjetoBase
	{
		internal TRetInutNFeInfInut finfInut;

		internal System.String fversao;

		[System.ComponentModel.BrowsableAttribute(false)]
		public TRetInutNFeInfInut infInut
		{
			get
			{
				TRetInutNFeInfInut Result;
				Result = finfInut;
				return Result;
			}
			set
			{
				finfInut = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
		public System.String versao
		{
			get
			{
				System.String Result;
				Result = fversao;
				return Result;
			}
			set
			{
				fversao = value;
			}
		}
	}
}
