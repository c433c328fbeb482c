/*
 * Holds the UF, IE, vNF, vICMS and vST values and one identifier whose XML element name varies,
 * for XmlSerializer to read and write in the namespace given on the type. Each public property
 * only reads or writes its own internal field, with no checks or conversion. A null string
 * property is left out of the written XML, not written as an empty element.
 */
using Elrevia.Delphi;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using untClasseBase;

namespace untClasseEnvEvento
{
	[Serializable]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true), DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventoDest
	{
		internal string fuf;

		internal string fitem;

		internal TipoDocumento fitemElementName;

		internal string fie;

		internal string fvNF;

		internal string fvICMS;

		internal string fvST;

		[Browsable(false)]
		public string UF
		{
			get
			{
				string result = this.fuf;
				return result;
			}
			set
			{
				this.fuf = value;
			}
		}

		/// <summary>
		/// XmlSerializer writes this one value under the element name CNPJ, CPF or idEstrangeiro,
		/// chosen by ItemElementName. Setting Item alone keeps whatever name ItemElementName
		/// already holds, so set both together.
		/// </summary>
		[XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string)), XmlElement("idEstrangeiro", typeof(string)), XmlChoiceIdentifier("ItemElementName"), Browsable(false)]
		public string Item
		{
			get
			{
				string result = this.fitem;
				return result;
			}
			set
			{
				this.fitem = value;
			}
		}

		/// <summary>
		/// Marked XmlIgnore, so it is never written as its own element; it only picks Item's
		/// element name. When XML is read back, the serializer sets it to match the element it
		/// found.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public TipoDocumento ItemElementName
		{
			get
			{
				TipoDocumento result = this.fitemElementName;
				return result;
			}
			set
			{
				this.fitemElementName = value;
			}
		}

		[Browsable(false)]
		public string IE
		{
			get
			{
				string result = this.fie;
				return result;
			}
			set
			{
				this.fie = value;
			}
		}

		/// <summary>
		/// The amount properties are strings, so their text goes into the XML exactly as set, with
		/// no number formatting or range check.
		/// </summary>
		[Browsable(false)]
		public string vNF
		{
			get
			{
				string result = this.fvNF;
				return result;
			}
			set
			{
				this.fvNF = value;
			}
		}

		[Browsable(false)]
		public string vICMS
		{
			get
			{
				string result = this.fvICMS;
				return result;
			}
			set
			{
				this.fvICMS = value;
			}
		}

		[Browsable(false)]
		public string vST
		{
			get
			{
				string result = this.fvST;
				return result;
			}
			set
			{
				this.fvST = value;
			}
		}
	}
}
