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
	public class TEventoInfEventoDetEventogItemNaoFornecido
	{
		
		internal System.String fnItem;
		
		internal System.String fvIBS;
		
		internal System.String fvCBS;
		
		internal TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque fgControleEstoque;
		
		public TEventoInfEventoDetEventogItemNaoFornecido() : 
				base()
		{
		}
		
		[XmlAttribute]
		[Browsable(false)]
		public System.String nItem
		{
			get
			{
				return fnItem;
			}
			set
			{
				fnItem = value;
			}
		}
		
		[Browsable(false)]
		public System.String vIBS
		{
			get
			{
				return fvIBS;
			}
			set
			{
				fvIBS = value;
			}
		}
		
		[Browsable(false)]
		public System.String vCBS
		{
			get
			{
				return fvCBS;
			}
			set
			{
				fvCBS = value;
			}
		}
		
		[Browsable(false)]
		public TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque gControleEstoque
		{
			get
			{
				return fgControleEstoque;
			}
			set
			{
				fgControleEstoque = value;
			}
		}
	}
}
