/*
 * Models one returned event as a named XML type, unlike the anonymous types above. It pairs an
 * infEvento body with an XML digital signature and carries a versao attribute. The properties only
 * pass values to and from their fields and do not check or compute the signature.
 */
using Elrevia.Delphi;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using untClasseAssinaturaDigital;

namespace untClasseRetEnvEvento
{
	[Serializable]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe"), DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseRetEnvEvento")]
	public class TretEvento
	{
		internal TretEventoInfEvento finfEvento;

		internal SignatureType fsignature;

		internal string fversao;

		[Browsable(false)]
		public TretEventoInfEvento infEvento
		{
			get
			{
				TretEventoInfEvento result = this.finfEvento;
				return result;
			}
			set
			{
				this.finfEvento = value;
			}
		}

		/// <summary>
		/// Written in the XML digital signature namespace, not the type's own namespace, so the
		/// element's namespace differs from the infEvento element's.
		/// </summary>
		[XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#"), Browsable(false)]
		public SignatureType Signature
		{
			get
			{
				SignatureType result = this.fsignature;
				return result;
			}
			set
			{
				this.fsignature = value;
			}
		}

		/// <summary>
		/// Written as an attribute of this element, not as a child element.
		/// </summary>
		[XmlAttribute, Browsable(false)]
		public string versao
		{
			get
			{
				string result = this.fversao;
				return result;
			}
			set
			{
				this.fversao = value;
			}
		}
	}
}
