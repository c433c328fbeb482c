using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Classes;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Reflection;
using Elrevia.Delphi.Common;
using untClasseRetConsCad.Units;
namespace untClasseRetConsCad
{
    [GeneratedCode("xsd", "2.0.50727.42"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseRetConsCad")]
    public partial class TRetConsCadInfConsInfCad
    {
        public class iu : Elrevia.Delphi.TClass { public iu() : base(typeof(TRetConsCadInfConsInfCad).TypeHandle) { } }
		internal  string fie;

		internal  string fitem;

		internal  DocumentoRetConsulta fitemElementName;

		internal  string fuf;

		internal  string fcSit;

		internal  string fxNome;

		internal  string fxFant;

		internal  string fxRegApur;

		internal  string fcNAE;

		internal  string fdIniAtiv;

		internal  bool fdIniAtivSpecified;

		internal  string fdUltSit;

		internal  bool fdUltSitSpecified;

		internal  string fdBaixa;

		internal  bool fdBaixaSpecified;

		internal  string fiEUnica;

		internal  string fiEAtual;

		internal  TEndereco fender;

		[XmlElement(DataType="token"), Browsable(false)]
		public string IE
		{
			get
			{
				string Result = fie;
				return Result;
			}
			set { fie = value; }
		}

		[XmlElement("CNPJ", typeof(string), DataType="token"), XmlElement("CPF", typeof(string), DataType="token"), XmlChoiceIdentifier("ItemElementName"), Browsable(false)]
		public string Item
		{
			get
			{
				string Result = fitem;
				return Result;
			}
			set { fitem = value; }
		}

		[XmlIgnore, Browsable(false)]
		public DocumentoRetConsulta ItemElementName
		{
			get
			{
				DocumentoRetConsulta Result = fitemElementName;
				return Result;
			}
			set { fitemElementName = value; }
		}

		[Browsable(false)]
		public string UF
		{
			get
			{
				string Result = fuf;
				return Result;
			}
			set { fuf = value; }
		}

		[Browsable(false)]
		public string cSit
		{
			get
			{
				string Result = fcSit;
				return Result;
			}
			set { fcSit = value; }
		}

		[Browsable(false)]
		public string xNome
		{
			get
			{
				string Result = fxNome;
				return Result;
			}
			set { fxNome = value; }
		}

		[Browsable(false)]
		public string xFant
		{
			get
			{
				string Result = fxFant;
				return Result;
			}
			set { fxFant = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string xRegApur
		{
			get
			{
				string Result = fxRegApur;
				return Result;
			}
			set { fxRegApur = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string CNAE
		{
			get
			{
				string Result = fcNAE;
				return Result;
			}
			set { fcNAE = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string dIniAtiv
		{
			get
			{
				string Result = fdIniAtiv;
				return Result;
			}
			set { fdIniAtiv = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool dIniAtivSpecified
		{
			get
			{
				bool Result = fdIniAtivSpecified;
				return Result;
			}
			set { fdIniAtivSpecified = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string dUltSit
		{
			get
			{
				string Result = fdUltSit;
				return Result;
			}
			set { fdUltSit = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool dUltSitSpecified
		{
			get
			{
				bool Result = fdUltSitSpecified;
				return Result;
			}
			set { fdUltSitSpecified = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string dBaixa
		{
			get
			{
				string Result = fdBaixa;
				return Result;
			}
			set { fdBaixa = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool dBaixaSpecified
		{
			get
			{
				bool Result = fdBaixaSpecified;
				return Result;
			}
			set { fdBaixaSpecified = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string IEUnica
		{
			get
			{
				string Result = fiEUnica;
				return Result;
			}
			set { fiEUnica = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string IEAtual
		{
			get
			{
				string Result = fiEAtual;
				return Result;
			}
			set { fiEAtual = value; }
		}

		[Browsable(false)]
		public TEndereco ender
		{
			get
			{
				TEndereco Result = fender;
				return Result;
			}
			set { fender = value; }
		}


		public new void Free()
		{
			TObjectHelper.Free(this);
		}


		[System.Runtime.InteropServices.PreserveSig]
		public new TClass ClassType()
		{
			TClass Result = TObjectHelper.ClassType(this);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static string ClassName(iu Self)
		{
			string Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static bool ClassNameIs(iu Self, string Name)
		{
			bool Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		[System.Runtime.InteropServices.PreserveSig]
		public static TClass ClassParent(iu Self)
		{
			TClass Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static  Type ClassInfo(iu Self)
		{
			Type Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static bool InheritsFrom(iu Self, TClass AClass)
		{
			bool Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static MemberInfo MethodAddress(iu Self, string AName)
		{
			MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static string MethodName(iu Self, MemberInfo ACode)
		{
			string Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


		public TRetConsCadInfConsInfCad()
		{
		}
	}

    [GeneratedCode("xsd", "2.0.50727.42"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseRetConsCad")]
    public partial class TEndereco
    {
        public class iv : Elrevia.Delphi.TClass { public iv() : base(typeof(TEndereco).TypeHandle) { } }
		internal  string fxLgr;

		internal  string fnro;

		internal  string fxCpl;

		internal  string fxBairro;

		internal  string fcMun;

		internal  string fxMun;

		internal  string fcEP;

		[Browsable(false)]
		public string xLgr
		{
			get
			{
				string Result = fxLgr;
				return Result;
			}
			set { fxLgr = value; }
		}

		[Browsable(false)]
		public string nro
		{
			get
			{
				string Result = fnro;
				return Result;
			}
			set { fnro = value; }
		}

		[Browsable(false)]
		public string xCpl
		{
			get
			{
				string Result = fxCpl;
				return Result;
			}
			set { fxCpl = value; }
		}

		[Browsable(false)]
		public string xBairro
		{
			get
			{
				string Result = fxBairro;
				return Result;
			}
			set { fxBairro = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string cMun
		{
			get
			{
				string Result = fcMun;
				return Result;
			}
			set { fcMun = value; }
		}

		[Browsable(false)]
		public string xMun
		{
			get
			{
				string Result = fxMun;
				return Result;
			}
			set { fxMun = value; }
		}

		[XmlElement(DataType="token"), Browsable(false)]
		public string CEP
		{
			get
			{
				string Result = fcEP;
				return Result;
			}
			set { fcEP = value; }
		}


		public new void Free()
		{
			TObjectHelper.Free(this);
		}


		[System.Runtime.InteropServices.PreserveSig]
		public new TClass ClassType()
		{
			TClass Result = TObjectHelper.ClassType(this);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static string ClassName(iv Self)
		{
			string Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static bool ClassNameIs(iv Self, string Name)
		{
			bool Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		[System.Runtime.InteropServices.PreserveSig]
		public static TClass ClassParent(iv Self)
		{
			TClass Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static  Type ClassInfo(iv Self)
		{
			Type Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static bool InheritsFrom(iv Self, TClass AClass)
		{
			bool Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static MemberInfo MethodAddress(iv Self, string AName)
		{
			MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		[TMethodImpl(TMethodImplOptions.Static)]
		public static string MethodName(iv Self, MemberInfo ACode)
		{
			string Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


		public TEndereco()
		{
		}
	}
}
