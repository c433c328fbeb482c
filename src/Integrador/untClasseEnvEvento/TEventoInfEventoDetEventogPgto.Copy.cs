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
	public class TEventoInfEventoDetEventogPgto
	{
		
		internal System.String fidTransacao;
		
		internal System.String ftpMeioPgto;
		
		internal System.String fCNPJReceb;
		
		internal System.String fCNPJBasePSP;
		
		[XmlAttribute]
		[Browsable(false)]
		public System.String idTransacao
		{
			get
			{
				return fidTransacao;
			}
			set
			{
				fidTransacao = value;
			}
		}
		
		[Browsable(false)]
		public System.String tpMeioPgto
		{
			get
			{
				return ftpMeioPgto;
			}
			set
			{
				ftpMeioPgto = value;
			}
		}
		
		[Browsable(false)]
		public System.String CNPJReceb
		{
			get
			{
				return fCNPJReceb;
			}
			set
			{
				fCNPJReceb = value;
			}
		}
		
		[Browsable(false)]
		public System.String CNPJBasePSP
		{
			get
			{
				return fCNPJBasePSP;
			}
			set
			{
				fCNPJBasePSP = value;
			}
		}
	
		public TEventoInfEventoDetEventogPgto() : 
				base()
		{
		}
	}
}
