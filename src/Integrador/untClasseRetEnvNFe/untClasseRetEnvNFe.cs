using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using untClasseAssinaturaDigital;
using untClasseBase;
using Elrevia.Delphi;

namespace untClasseRetEnvNFe
{
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitName("untClasseRetEnvNFe")]
	[XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[XmlRoot("retEnviNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	public class TRetEnviNFe: untClasseBase.TRetObjetoBase
	{
		internal string ftpAmb;
		internal string fverAplic;
		internal string fcStat;
		internal string fxMotivo;
		internal string fcUF;
		internal DateTime fdhRecbto;
		internal untClasseRetEnvNFe.TRetEnviNFeInfRec finfRec;
		internal untClasseRetEnvNFe.TProtNFe[] fprotNFe;
		internal string fversao;
		
		[Browsable(false)]
		public string tpAmb
		{
			get
			{
				string Result = this.ftpAmb;
				
				return Result;
			}
			
			set
			{
				this.ftpAmb = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string verAplic
		{
			get
			{
				string Result = this.fverAplic;
				
				return Result;
			}
			
			set
			{
				this.fverAplic = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string cStat
		{
			get
			{
				string Result = this.fcStat;
				
				return Result;
			}
			
			set
			{
				this.fcStat = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string xMotivo
		{
			get
			{
				string Result = this.fxMotivo;
				
				return Result;
			}
			
			set
			{
				this.fxMotivo = value;
			}
		}
		
		[Browsable(false)]
		public string cUF
		{
			get
			{
				string Result = this.fcUF;
				
				return Result;
			}
			
			set
			{
				this.fcUF = value;
			}
		}
		
		[Browsable(false)]
		public DateTime dhRecbto
		{
			get
			{
				DateTime Result = this.fdhRecbto;
				
				return Result;
			}
			
			set
			{
				this.fdhRecbto = value;
			}
		}
		
		[Browsable(false)]
		public untClasseRetEnvNFe.TRetEnviNFeInfRec infRec
		{
			get
			{
				untClasseRetEnvNFe.TRetEnviNFeInfRec Result = this.finfRec;
				
				return Result;
			}
			
			set
			{
				this.finfRec = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement("protNFe")]
		public untClasseRetEnvNFe.TProtNFe[] protNFe
		{
			get
			{
				untClasseRetEnvNFe.TProtNFe[] Result = this.fprotNFe;
				
				return Result;
			}
			
			set
			{
				this.fprotNFe = value;
			}
		}

		[Browsable(false)]
		[XmlAttribute(DataType="token")]
		public string versao
		{
			get
			{
				string Result = this.fversao;
				
				return Result;
			}
			
			set
			{
				this.fversao = value;
			}
		}
	}
}
namespace untClasseRetEnvNFe
{
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[TUnitName("untClasseRetEnvNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TRetEnviNFeInfRec
	{
		internal string fnRec;
		internal string ftMed;
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string nRec
		{
			get
			{
				string Result = this.fnRec;
				
				return Result;
			}
			
			set
			{
				this.fnRec = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string tMed
		{
			get
			{
				string Result = this.ftMed;
				
				return Result;
			}
			
			set
			{
				this.ftMed = value;
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
namespace untClasseRetEnvNFe
{
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[TUnitName("untClasseRetEnvNFe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType("protNFe", Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TProtNFe: untClasseBase.TRetObjetoBase
	{
		internal untClasseRetEnvNFe.TProtNFeInfProt finfProt;
		internal untClasseAssinaturaDigital.SignatureType fsignature;
		internal string fversao;
		
		[Browsable(false)]
		public untClasseRetEnvNFe.TProtNFeInfProt infProt
		{
			get
			{
				untClasseRetEnvNFe.TProtNFeInfProt Result = this.finfProt;
				
				return Result;
			}
			
			set
			{
				this.finfProt = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(Namespace="http://www.w3.org/2000/09/xmldsig#")]
		public untClasseAssinaturaDigital.SignatureType Signature
		{
			get
			{
				untClasseAssinaturaDigital.SignatureType Result = this.fsignature;
				
				return Result;
			}
			
			set
			{
				this.fsignature = value;
			}
		}

		[Browsable(false)]
		[XmlAttribute(DataType="token")]
		public string versao
		{
			get
			{
				string Result = this.fversao;
				
				return Result;
			}
			
			set
			{
				this.fversao = value;
			}
		}
	}
}
namespace untClasseRetEnvNFe
{
	[Serializable]
	[TUnitName("untClasseRetEnvNFe")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public class TProtNFeInfProt
	{
		internal string ftpAmb;
		internal string fverAplic;
		internal string fchNFe;
		internal DateTime fdhRecbto;
		internal string fnProt;
		internal byte[] fdigVal;
		internal string fcStat;
		internal string fxMotivo;
		internal string fcMsg;
		internal string fxMsg;
		internal string fid;
		
		[Browsable(false)]
		public string tpAmb
		{
			get
			{
				string Result = this.ftpAmb;
				
				return Result;
			}
			
			set
			{
				this.ftpAmb = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string verAplic
		{
			get
			{
				string Result = this.fverAplic;
				
				return Result;
			}
			
			set
			{
				this.fverAplic = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string chNFe
		{
			get
			{
				string Result = this.fchNFe;
				
				return Result;
			}
			
			set
			{
				this.fchNFe = value;
			}
		}
		
		[Browsable(false)]
		public DateTime dhRecbto
		{
			get
			{
				DateTime Result = this.fdhRecbto;
				
				return Result;
			}
			
			set
			{
				this.fdhRecbto = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string nProt
		{
			get
			{
				string Result = this.fnProt;
				
				return Result;
			}
			
			set
			{
				this.fnProt = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="base64Binary")]
		public byte[] digVal
		{
			get
			{
				byte[] Result = this.fdigVal;
				
				return Result;
			}
			
			set
			{
				this.fdigVal = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string cStat
		{
			get
			{
				string Result = this.fcStat;
				
				return Result;
			}
			
			set
			{
				this.fcStat = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string xMotivo
		{
			get
			{
				string Result = this.fxMotivo;
				
				return Result;
			}
			
			set
			{
				this.fxMotivo = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string cMsg
		{
			get
			{
				string Result = this.fcMsg;
				
				return Result;
			}
			
			set
			{
				this.fcMsg = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string xMsg
		{
			get
			{
				string Result = this.fxMsg;
				
				return Result;
			}
			
			set
			{
				this.fxMsg = value;
			}
		}
		
		[Browsable(false)]
		[XmlAttribute(DataType="ID")]
		public string Id
		{
			get
			{
				string Result = this.fid;
				
				return Result;
			}
			
			set
			{
				this.fid = value;
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
