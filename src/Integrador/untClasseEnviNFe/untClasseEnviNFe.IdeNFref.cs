/*
 * Classes that map referenced-document choices and a government-purchase group to XML elements for
 * XmlSerializer, in the namespace given on each XmlType attribute. Most string setters pass the
 * value through Trata.VerificaCaracteres, and many also through Trata.VerificaNulo. XmlSerializer
 * assigns through these property setters when reading, so loaded values are cleaned the same way
 * as values set in code. TNFeInfNFeIdeNFref holds one of five element kinds in Item, and
 * ItemElementName names which one. TCompraGov also carries a repeatable refDFeAnt list that
 * SetaOcorrefDFeAnt sizes. Free, FieldAddress and Dispatch in every class forward to
 * TObjectHelper.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using untClasseBase;
using Trata = untTrataStrings.Units.untTrataStrings;

namespace untClasseEnviNFe
{
	/// <summary>
	/// Fields of the refECF choice: model, nECF and nCOO.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeIdeNFrefRefECF
	{
		internal string fmod;

		internal string fnECF;

		internal string fnCOO;

		internal void setmodelo(string Modelo)
		{
			// VerificaCaracteres runs first and VerificaNulo gets its result; nECF and nCOO use
			// the same order.
			fmod = Trata.VerificaNulo(Trata.VerificaCaracteres(Modelo));
		}

		internal void setnECF(string nECF)
		{
			fnECF = Trata.VerificaNulo(Trata.VerificaCaracteres(nECF));
		}

		internal void setnCOO(string nCOO)
		{
			fnCOO = Trata.VerificaNulo(Trata.VerificaCaracteres(nCOO));
		}

		/// <summary>
		/// The XML element is named "mod", not "modelo", and is typed as token.
		/// </summary>
		[XmlElement("mod", DataType = "token"), Browsable(false)]
		public string modelo
		{
			get
			{
				string result;
				result = fmod;
				return result;
			}
			set
			{
				setmodelo(value);
			}
		}

		/// <summary>
		/// With no XmlElement attribute, the element takes the property name.
		/// </summary>
		[Browsable(false)]
		public string nECF
		{
			get
			{
				string result;
				result = fnECF;
				return result;
			}
			set
			{
				setnECF(value);
			}
		}

		[Browsable(false)]
		public string nCOO
		{
			get
			{
				string result;
				result = fnCOO;
				return result;
			}
			set
			{
				setnCOO(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeIdeNFref
	{
		/// <summary>
		/// Holds a string for refNFe or refCTe, or a TNFeInfNFeIdeNFrefRefECF,
		/// TNFeInfNFeIdeNFrefRefNF or TNFeInfNFeIdeNFrefRefNFP instance.
		/// </summary>
		internal object fitem;

		internal TipoReferencia fitemElementName;

		/// <summary>
		/// XmlIgnore keeps this out of the XML. Through XmlChoiceIdentifier on Item, the serializer
		/// reads it to choose Item's element name when writing, and sets it when reading.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public TipoReferencia ItemElementName
		{
			get
			{
				TipoReferencia result;
				result = fitemElementName;
				return result;
			}
			set
			{
				// Stored as given, with no check that it matches the type held in Item.
				fitemElementName = value;
			}
		}

		/// <summary>
		/// refCTe and refNFe are both strings, so the type of Item cannot tell them apart.
		/// ItemElementName must be set to match before serializing.
		/// </summary>
		[Browsable(false)]
		[XmlElement("refCTe", typeof(string))]
		[XmlElement("refECF", typeof(TNFeInfNFeIdeNFrefRefECF))]
		[XmlElement("refNF", typeof(TNFeInfNFeIdeNFrefRefNF))]
		[XmlElement("refNFP", typeof(TNFeInfNFeIdeNFrefRefNFP))]
		[XmlElement("refNFe", typeof(string))]
		[XmlChoiceIdentifier("ItemElementName")]
		public object Item
		{
			get
			{
				object result;
				result = fitem;
				return result;
			}
			set
			{
				// Stored as given; unlike the string setters in these classes, nothing is cleaned
				// here.
				fitem = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	/// <summary>
	/// Unlike the other classes, these setters call only VerificaCaracteres and skip VerificaNulo.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeIdeNFrefRefNF
	{
		internal string fcUF;
		internal string faAMM;
		internal string fcNPJ;
		internal string fmodelo;
		internal string fserie;
		internal string fnNF;

		/// <summary>
		/// ToUpper runs before the cleaning, and a null cUF is passed to the cleaning as is.
		/// </summary>
		internal void SetcUF(string cUF)
		{
			fcUF = Trata.VerificaCaracteres(cUF == null ? null : cUF.ToUpper());
		}

		internal void SetaAMM(string aAMM)
		{
			// No ToUpper here, unlike SetcUF; the value is passed on as given.
			faAMM = Trata.VerificaCaracteres(aAMM);
		}

		internal void SetcNPJ(string cNPJ)
		{
			fcNPJ = Trata.VerificaCaracteres(cNPJ);
		}

		internal void Setmod(string modelo)
		{
			fmodelo = Trata.VerificaCaracteres(modelo);
		}

		internal void Setserie(string serie)
		{
			fserie = Trata.VerificaCaracteres(serie);
		}

		internal void SetnNF(string nNF)
		{
			fnNF = Trata.VerificaCaracteres(nNF);
		}

		/// <summary>
		/// This has no XmlElement attribute, so the element is "cUF" with no token data type,
		/// unlike the other fields of this class.
		/// </summary>
		[Browsable(false)]
		public string cUF
		{
			get
			{
				string result;
				result = fcUF;
				return result;
			}
			set
			{
				SetcUF(value);
			}
		}

		[Browsable(false), XmlElement(DataType = "token")]
		public string AAMM
		{
			get
			{
				string result;
				result = faAMM;
				return result;
			}
			set
			{
				SetaAMM(value);
			}
		}

		[Browsable(false), XmlElement(DataType = "token")]
		public string CNPJ
		{
			get
			{
				string result;
				result = fcNPJ;
				return result;
			}
			set
			{
				SetcNPJ(value);
			}
		}

		/// <summary>
		/// Serialized under the element name "mod".
		/// </summary>
		[Browsable(false), XmlElement("mod", DataType="token")]
		public string modelo
		{
			get
			{
				string result;
				result = fmodelo;
				return result;
			}
			set
			{
				Setmod(value);
			}
		}

		[XmlElement(DataType = "token"), Browsable(false)]
		public string serie
		{
			get
			{
				string result;
				result = fserie;
				return result;
			}
			set
			{
				Setserie(value);
			}
		}

		[Browsable(false), XmlElement(DataType = "token")]
		public string nNF
		{
			get
			{
				string result;
				result = fnNF;
				return result;
			}
			set
			{
				SetnNF(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TNFeInfNFeIdeNFrefRefNFP
	{
		internal string fcUF;
		internal string faAMM;
		/// <summary>
		/// Holds a CNPJ or a CPF; fitemElementName says which one.
		/// </summary>
		internal string fitem;
		internal TipoDocumento fitemElementName;
		internal string fie;
		internal string fmod;
		internal string fserie;
		internal string fnNF;

		/// <summary>
		/// VerificaCaracteres runs first and VerificaNulo gets its result, as in most setters of
		/// this class.
		/// </summary>
		internal void SetcUF(string cUF)
		{
			fcUF = Trata.VerificaNulo(Trata.VerificaCaracteres(cUF));
		}

		internal void SetaAMM(string AAMM)
		{
			faAMM = Trata.VerificaNulo(Trata.VerificaCaracteres(AAMM));
		}

		internal void Setitem(string Item)
		{
			fitem = Trata.VerificaNulo(Trata.VerificaCaracteres(Item));
		}

		internal void Setie(string IE)
		{
			fie = Trata.VerificaNulo(Trata.VerificaCaracteres(IE));
		}

		/// <summary>
		/// Setmodelo and Setserie skip VerificaNulo, unlike the other setters of this class.
		/// </summary>
		internal void Setmodelo(string Modelo)
		{
			fmod = Trata.VerificaCaracteres(Modelo);
		}

		internal void Setserie(string Serie)
		{
			fserie = Trata.VerificaCaracteres(Serie);
		}

		internal void SetnNF(string nNF)
		{
			fnNF = Trata.VerificaNulo(Trata.VerificaCaracteres(nNF));
		}

		[Browsable(false)]
		public string cUF
		{
			get
			{
				string result;
				result = fcUF;
				return result;
			}
			set
			{
				SetcUF(value);
			}
		}

		[Browsable(false)]
		public string AAMM
		{
			get
			{
				string result;
				result = faAMM;
				return result;
			}
			set
			{
				SetaAMM(value);
			}
		}

		/// <summary>
		/// Both choices are strings, so ItemElementName alone decides whether the element is
		/// written as CNPJ or CPF.
		/// </summary>
		[Browsable(false)]
		[XmlElement("CNPJ", typeof(string))]
		[XmlElement("CPF", typeof(string))]
		[XmlChoiceIdentifier("ItemElementName")]
		public string Item
		{
			get
			{
				string result;
				result = fitem;
				return result;
			}
			set
			{
				Setitem(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public TipoDocumento ItemElementName
		{
			get
			{
				TipoDocumento result;
				result = fitemElementName;
				return result;
			}
			set
			{
				// Set this together with Item, because Item's setter does not touch it.
				fitemElementName = value;
			}
		}

		[Browsable(false)]
		public string IE
		{
			get
			{
				string result;
				result = fie;
				return result;
			}
			set
			{
				Setie(value);
			}
		}

		/// <summary>
		/// Serialized as "mod" with the token data type.
		/// </summary>
		[Browsable(false), XmlElement("mod", DataType="token")]
		public string modelo
		{
			get
			{
				string result;
				result = fmod;
				return result;
			}
			set
			{
				Setmodelo(value);
			}
		}

		[Browsable(false)]
		public string serie
		{
			get
			{
				string result;
				result = fserie;
				return result;
			}
			set
			{
				Setserie(value);
			}
		}

		[Browsable(false)]
		public string nNF
		{
			get
			{
				string result;
				result = fnNF;
				return result;
			}
			set
			{
				SetnNF(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	/// <summary>
	/// XmlType has no AnonymousType here, so this is a named schema type.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public class TCompraGov
	{
		internal string ftpEnteGov;
		internal string fpRedutor;
		internal string ftpOperGov;
		/// <summary>
		/// Each entry is written as its own refDFeAnt element, with no wrapping element, because of
		/// the XmlElement attribute on the array property.
		/// </summary>
		internal string[] frefDFeAnt;

		internal void SettpEnteGov(string tpEnteGov)
		{
			ftpEnteGov = Trata.VerificaNulo(Trata.VerificaCaracteres(tpEnteGov));
		}

		internal void SetpRedutor(string pRedutor)
		{
			fpRedutor = Trata.VerificaNulo(Trata.VerificaCaracteres(pRedutor));
		}

		internal void SettpOperGov(string tpOperGov)
		{
			ftpOperGov = Trata.VerificaNulo(Trata.VerificaCaracteres(tpOperGov));
		}

		[Browsable(false)]
		public string tpEnteGov
		{
			get
			{
				string result;
				result = ftpEnteGov;
				return result;
			}
			set
			{
				SettpEnteGov(value);
			}
		}

		[Browsable(false)]
		public string pRedutor
		{
			get
			{
				string result;
				result = fpRedutor;
				return result;
			}
			set
			{
				SetpRedutor(value);
			}
		}

		[Browsable(false)]
		public string tpOperGov
		{
			get
			{
				string result;
				result = ftpOperGov;
				return result;
			}
			set
			{
				SettpOperGov(value);
			}
		}

		[Browsable(false), XmlElement("refDFeAnt")]
		public string[] refDFeAnt
		{
			get
			{
				string[] result;
				result = frefDFeAnt;
				return result;
			}
			set
			{
				// The array reference is stored as given, and its entries are not cleaned.
				frefDFeAnt = value;
			}
		}

		/// <summary>
		/// Sizes refDFeAnt to Tam slots and blanks the slots the resize adds. The values held in
		/// the slots kept by the resize stay. A Tam of zero or less leaves the array untouched,
		/// including a null one.
		/// </summary>
		public void SetaOcorrefDFeAnt(int Tam)
		{
			if (Tam > 0)
			{
				// The first new slot: the kept entries come before it.
				int num = (frefDFeAnt == null) ? 0 : Math.Min(frefDFeAnt.Length, Tam);
				Array.Resize(ref frefDFeAnt, Tam);
				// b is the last index of the resized array.
				int b = Tam - 1;
				// When the array shrinks or keeps its size, no slot is new. For 5 entries resized
				// to 3, num is 3 and b is 2, so nothing is filled.
				if (b >= num)
				{
					// The bound is raised to Tam so the do-while stops after index Tam-1. For Tam
					// = 3 from one entry it fills indices 1 and 2.
					b++;
					do
					{
						// New slots get the result of VerificaNulo on an empty string rather than
						// staying null.
						frefDFeAnt[num] = Trata.VerificaNulo("");
						num++;
					}
					while (num != b);
				}
			}
		}

		/// <summary>
		/// Forwards to TObjectHelper, as FieldAddress and Dispatch below also do.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
