using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Xml.Serialization;

namespace untClasseRetEnvEvento
{
	[TUnitName("untClasseRetEnvEvento")]
	[Serializable]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class TretEvento
	{
		
		internal TretEventoInfEvento finfEvento;
		
		internal untClasseAssinaturaDigital.SignatureType fsignature;
		
		internal System.String fversao;
		
		public TretEvento() : 
				base()
		{
		}
		
		[Browsable(false)]
		public TretEventoInfEvento infEvento
		{
			get
			{
				return finfEvento;
			}
			set
			{
				finfEvento = value;
			}
		}
		
		[XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
		[Browsable(false)]
		public untClasseAssinaturaDigital.SignatureType Signature
		{
			get
			{
				return fsignature;
			}
			set
			{
				fsignature = value;
			}
		}
		
		[XmlAttribute]
		[Browsable(false)]
		public System.String versao
		{
			get
			{
				return fversao;
			}
			set
			{
				fversao = value;
			}
		}
	}
}
