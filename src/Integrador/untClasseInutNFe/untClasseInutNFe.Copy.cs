using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Vcl.Components;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using Elrevia.Vcl.Designtime;
using System.ComponentModel.Design;
using untClasseBase;

namespace untClasseInutNFe
{
	namespace Units
	{
	}

	[System.Xml.Serialization.XmlRootAttribute("inutNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitName("untClasseInutNFe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	public class TInutNFe : TObjetoBase
	{
		internal TInutNFeInfInut finfInut;

		internal System.String fversao;

		[System.ComponentModel.BrowsableAttribute(false)]
		public TInutNFeInfInut infInut
		{
			get
			{
				TInutNFeInfInut Result;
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

		public override void ValidaXML(System.Xml.XmlDocument XML)
		{
			XML = AssinarRaiz(XML, finfInut.fid);
			System.Xml.XmlTextWriter xWriter;

			if (SysUtils.Copy(XML.BaseURI, 8, 1) == "/")
			{
				System.String auxStr1;
				auxStr1 = (XML.BaseURI).Substring(9 - (1), Math.Min((XML.BaseURI).Length - (9 - 1), (XML.BaseURI).Length));
				xWriter = new System.Xml.XmlTextWriter(auxStr1, new System.Text.UTF8Encoding());
			}
			else
			{	
				System.String auxStr1 = (XML.BaseURI).Substring(6 - (1), Math.Min((XML.BaseURI).Length - (6 - 1), (XML.BaseURI).Length));
				xWriter = new System.Xml.XmlTextWriter(auxStr1, new System.Text.UTF8Encoding());
			}

			XML.WriteTo(xWriter);
			xWriter.Close();
			base.ValidaXML(XML);
		}
	}

	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitName("untClasseInutNFe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	public class TInutNFeInfInut
	{
		internal System.String ftpAmb;

		internal System.String fxServ;

		internal System.String fcUF;

		internal System.String fano;

		internal System.String fcNPJ;

		internal System.String fmodelo;

		internal System.String fserie;

		internal System.String fnNFIni;

		internal System.String fnNFFin;

		internal System.String fxJust;

		internal System.String fid;

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.String tpAmb
		{
			get
			{
				System.String Result;
				Result = ftpAmb;
				return Result;
			}
			set
			{
				ftpAmb = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.String xServ
		{
			get
			{
				System.String Result;
				Result = fxServ;
				return Result;
			}
			set
			{
				fxServ = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public System.String cUF
		{
			get
			{
				System.String Result;
				Result = fcUF;
				return Result;
			}
			set
			{
				fcUF = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String ano
		{
			get
			{
				System.String Result;
				Result = fano;
				return Result;
			}
			set
			{
				fano = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String CNPJ
		{
			get
			{
				System.String Result;
				Result = fcNPJ;
				return Result;
			}
			set
			{
				fcNPJ = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute("mod", DataType = "token")]
		public System.String modelo
		{
			get
			{
				System.String Result;
				Result = fmodelo;
				return Result;
			}
			set
			{
				fmodelo = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String serie
		{
			get
			{
				System.String Result;
				Result = fserie;
				return Result;
			}
			set
			{
				fserie = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String nNFIni
		{
			get
			{
				System.String Result;
				Result = fnNFIni;
				return Result;
			}
			set
			{
				fnNFIni = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String nNFFin
		{
			get
			{
				System.String Result;
				Result = fnNFFin;
				return Result;
			}
			set
			{
				fnNFFin = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public System.String xJust
		{
			get
			{
				System.String Result;
				Result = fxJust;
				return Result;
			}
			set
			{
				fxJust = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
		public System.String Id
		{
			get
			{
				System.String Result;
				Result = fid;
				return Result;
			}
			set
			{
				fid = value;
			}
		}
	}
}
