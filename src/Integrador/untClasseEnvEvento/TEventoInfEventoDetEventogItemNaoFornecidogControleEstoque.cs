using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Xml.Serialization;

namespace untClasseEnvEvento
{
	[TUnitName("untClasseEnvEvento")]
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque
	{
		
		internal System.String fqNaoFornecida;
		
		internal System.String fuNaoFornecida;
		
		[Browsable(false)]
		public System.String qNaoFornecida
		{
			get
			{
				return fqNaoFornecida;
			}
			set
			{
				fqNaoFornecida = value;
			}
		}
		
		[Browsable(false)]
		public System.String uNaoFornecida
		{
			get
			{
				return fuNaoFornecida;
			}
			set
			{
				fuNaoFornecida = value;
			}
		}
	
		public TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque() : 
				base()
		{
		}
	}
}
