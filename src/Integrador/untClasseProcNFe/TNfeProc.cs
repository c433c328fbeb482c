using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseBase;
using untClasseEnviNFe;
using untClasseRetConsReciNFe;

namespace untClasseProcNFe
{
	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[XmlRoot("nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[TUnitName("untClasseProcNFe")]
	public partial class TNfeProc : TObjetoBase
	{
		internal TNFe fNFe;

		internal TProtNFe fProtNFe;

		internal string fVersao;

		[Browsable(false)]
		public TNFe NFe
		{
			get
			{
				var valor = fNFe;
				return valor;
				
			}
			set
			{
				fNFe = value;
				
			}
		}

		[Browsable(false)]
		public TProtNFe protNFe
		{
			get
			{
				var valor = fProtNFe;
				return valor;
				
			}
			set
			{
				fProtNFe = value;
				
			}
		}

		[XmlAttribute]
		[Browsable(false)]
		public string versao
		{
			get
			{
				var valor = fVersao;
				return valor;
				
			}
			set
			{
				fVersao = value;
				
			}
		}
		static TNfeProc()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
		}


	}
}
