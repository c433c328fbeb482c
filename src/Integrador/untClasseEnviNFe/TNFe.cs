using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseAssinaturaDigital;
using untClasseBase;

namespace untClasseEnviNFe
{
	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[XmlRoot("NFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[TUnitName("untClasseEnviNFe")]
	public partial class TNFe : TObjetoBase
	{
		internal TNFeInfNFe finfNFe;

		internal TNFeInfNFeSupl finfNFeSupl;

		internal SignatureType fsignature;

		[Browsable(false)]
		public TNFeInfNFe infNFe
		{
			get
			{
				TNFeInfNFe valor = finfNFe;
				return valor;
				
			}
			set
			{
				finfNFe = value;
				
			}
		}

		[Browsable(false)]
		public TNFeInfNFeSupl infNFeSupl
		{
			get
			{
				TNFeInfNFeSupl valor = finfNFeSupl;
				return valor;
				
			}
			set
			{
				finfNFeSupl = value;
				
			}
		}

		[Browsable(false)]
		[XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
		public SignatureType signature
		{
			get
			{
				SignatureType valor = fsignature;
				return valor;
				
			}
			set
			{
				fsignature = value;
				
			}
		}
		static TNFe()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}


	}
}
