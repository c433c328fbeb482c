/*
 * Describes one item by its number, with vIBS and vCBS values and an optional stock-control group,
 * in the shape XmlSerializer uses for the namespace given on the type. Every property just stores
 * or returns its backing field, so callers must supply text already in the form the XML needs.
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
	public class TEventoInfEventoDetEventogItemNaoFornecido
	{
		internal string fnItem;

		internal string fvIBS;

		internal string fvCBS;

		internal TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque fgControleEstoque;

		/// <summary>
		/// Written as an attribute on this item's element rather than as a child element.
		/// </summary>
		[Browsable(false)]
		[XmlAttribute]
		public string nItem
		{
			get
			{
				string result = this.fnItem;
				return result;
			}
			set
			{
				this.fnItem = value;
			}
		}

		[Browsable(false)]
		public string vIBS
		{
			get
			{
				string result = this.fvIBS;
				return result;
			}
			set
			{
				this.fvIBS = value;
			}
		}

		[Browsable(false)]
		public string vCBS
		{
			get
			{
				string result = this.fvCBS;
				return result;
			}
			set
			{
				this.fvCBS = value;
			}
		}

		/// <summary>
		/// Holds a nested object that is written as a child element. If it is left null, the
		/// serializer writes no gControleEstoque element.
		/// </summary>
		[Browsable(false)]
		public TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque gControleEstoque
		{
			get
			{
				TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque result = this.fgControleEstoque;
				return result;
			}
			set
			{
				this.fgControleEstoque = value;
			}
		}
	}
}
