/*
 * Holds the payment data idTransacao, tpMeioPgto, CNPJReceb and CNPJBasePSP for XmlSerializer.
 * Each property only reads or writes its field, so text goes out unchanged and unchecked.
 * idTransacao is written as an attribute of the element, and the other three are written as child
 * elements, each left out when its value is null.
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
	public class TEventoInfEventoDetEventogPgto
	{
		internal string fidTransacao;

		internal string ftpMeioPgto;

		internal string fCNPJReceb;

		internal string fCNPJBasePSP;

		/// <summary>
		/// Because of XmlAttribute, this value goes on the element itself, not into a child
		/// element.
		/// </summary>
		[Browsable(false)]
		[XmlAttribute]
		public string idTransacao
		{
			get
			{
				string result = this.fidTransacao;
				return result;
			}
			set
			{
				this.fidTransacao = value;
			}
		}

		[Browsable(false)]
		public string tpMeioPgto
		{
			get
			{
				string result = this.ftpMeioPgto;
				return result;
			}
			set
			{
				this.ftpMeioPgto = value;
			}
		}

		[Browsable(false)]
		public string CNPJReceb
		{
			get
			{
				string result = this.fCNPJReceb;
				return result;
			}
			set
			{
				this.fCNPJReceb = value;
			}
		}

		[Browsable(false)]
		public string CNPJBasePSP
		{
			get
			{
				string result = this.fCNPJBasePSP;
				return result;
			}
			set
			{
				this.fCNPJBasePSP = value;
			}
		}
	}
}
