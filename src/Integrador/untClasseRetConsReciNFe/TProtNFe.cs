using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using untClasseAssinaturaDigital;
using Elrevia.Delphi;
namespace untClasseRetConsReciNFe
{
	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute("protNFe", Namespace="http://www.portalfiscal.inf.br/nfe")]
	[TUnitName("untClasseRetConsReciNFe")]
	[DesignerCategoryAttribute("code")]
	public class TProtNFe : untClasseBase.TRetObjetoBase
	{
		#region Declarations defined in Interface section
		internal TProtNFeInfProt finfProt;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		public TProtNFeInfProt infProt
		{
		    get { return finfProt; }
		    set { finfProt = value; }
		}

		#region Declarations defined in Interface section
		internal untClasseAssinaturaDigital.SignatureType fsignature;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
		public untClasseAssinaturaDigital.SignatureType Signature
		{
		    get { return fsignature; }
		    set { fsignature = value; }
		}

		#region Declarations defined in Interface section
		internal string fversao;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
		public string versao
		{
		    get { return fversao; }
		    set { fversao = value; }
		}

		static TProtNFe() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
		}
	}
}
