/*
 * Carries qNaoFornecida and uNaoFornecida as plain strings. This type is the gControleEstoque
 * group inside TEventoInfEventoDetEventogItemNaoFornecido and is serialized only as part of that
 * item. Each value is written exactly as stored, with no numeric parsing, and a null value is left
 * out of the XML.
 */
using Elrevia.Delphi;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace untClasseEnvEvento
{
	[Serializable]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true), DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque
	{
		internal string fqNaoFornecida;

		internal string fuNaoFornecida;

		[Browsable(false)]
		public string qNaoFornecida
		{
			get
			{
				string result = this.fqNaoFornecida;
				return result;
			}
			set
			{
				this.fqNaoFornecida = value;
			}
		}

		[Browsable(false)]
		public string uNaoFornecida
		{
			get
			{
				string result = this.fuNaoFornecida;
				return result;
			}
			set
			{
				this.fuNaoFornecida = value;
			}
		}
	}
}
