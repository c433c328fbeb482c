using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseBase;

namespace untClasseRetEnvNFe
{
	[Serializable]
	[XmlRoot ("retEnviNFe" , Namespace="http://www.portalfiscal.inf.br/nfe" , IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("xsd", "2.0.50727.42")]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	[DebuggerStepThrough]
	[TUnitName ("untClasseRetEnvNFe")]
	[XmlTypeAttribute (Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TRetEnviNFe : TRetObjetoBase
	{
		internal string ftpAmb;
		[Browsable(false)]
		public string tpAmb
		{
			get
			{
				string _result = ftpAmb;
				return _result;
			}
			set 	
			{
				this.ftpAmb = value;
			}
		}

		internal string fverAplic;
		[XmlElementAttribute(DataType = "token")]
		[Browsable(false)]
		public string verAplic
		{
			get
			{
				string _result = fverAplic;
				return _result;
			}
			set 	
			{
				this.fverAplic = value;
			}
		}

		internal string fcStat;
		[XmlElementAttribute(DataType = "token")]
		[Browsable(false)]
		public string cStat
		{
			get
			{
				string _result = fcStat;
				return _result;
			}
			set 	
			{
				this.fcStat = value;
			}
		}

		internal string fxMotivo;
		[XmlElementAttribute(DataType = "token")]
		[Browsable(false)]
		public string xMotivo
		{
			get
			{
				string _result = fxMotivo;
				return _result;
			}
			set 	
			{
				this.fxMotivo = value;
			}
		}

		internal string fcUF;
		[Browsable(false)]
		public string cUF
		{
			get
			{
				string _result = fcUF;
				return _result;
			}
			set 	
			{
				this.fcUF = value;
			}
		}

		internal System.DateTime fdhRecbto;
		[Browsable(false)]
		public System.DateTime dhRecbto
		{
			get
			{
				System.DateTime _result = fdhRecbto;
				return _result;
			}
			set 	
			{
				this.fdhRecbto = value;
			}
		}

		internal TRetEnviNFeInfRec finfRec;
		[Browsable(false)]
		public TRetEnviNFeInfRec infRec
		{
			get
			{
				TRetEnviNFeInfRec _result = finfRec;
				return _result;
			}
			set 	
			{
				this.finfRec = value;
			}
		}

		internal TProtNFe[] fprotNFe;
		[XmlElementAttribute("protNFe")]
		[Browsable(false)]
		public TProtNFe[] protNFe
		{
			get
			{
				TProtNFe[] _result = fprotNFe;
				return _result;
			}
			set 	
			{
				this.fprotNFe = value;
			}
		}

		internal string fversao;
		[XmlAttribute(DataType = "token")]
		[Browsable(false)]
		public string versao
		{
			get
			{
				string _result = fversao;
				return _result;
			}
			set 	
			{
				this.fversao = value;
			}
		}
	}
}
