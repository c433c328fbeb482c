using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using System.Windows.Forms;
using untClasseBase;
using untClasseBase.Units;
using untVars.Units;
using Elrevia.Vcl.Units;
using untConsts.Units;
using untClasseRetConsCad.Units;

namespace untClasseRetConsCad
{
	[Serializable]
	[XmlRoot("retConsCad", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[TUnitName("untClasseRetConsCad")]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public class TRetConsCad : TRetObjetoBase
	{
		internal TRetConsCadInfCons finfCons;
		internal string fversao;
		[Browsable(false)]
		public TRetConsCadInfCons infCons
		{
			get
			{
				TRetConsCadInfCons Result;
				Result = finfCons;
				return Result;
			}
			set
			{
				finfCons = value;
			}
		}

		[XmlAttribute(DataType = "token")]
		[Browsable(false)]
		public string versao
		{
			get
			{
				string Result;
				Result = fversao;
				return Result;
			}
			set
			{
				fversao = value;
			}
		}

		static TRetConsCad()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsCad.Units.untClasseRetConsCad).TypeHandle);
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[DebuggerStepThrough]
	[TUnitName("untClasseRetConsCad")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TRetConsCadInfCons
	{
		public class iu : Elrevia.Delphi.TClass { public iu() : base(typeof(TRetConsCadInfCons).TypeHandle) { } }
		internal string fverAplic;
		internal string fcStat;
		internal string fxMotivo;
		internal string fuf;
		internal string fitem;
		internal DocumentoRetConsulta fitemElementName;
		internal string fdhCons;
		internal string fcUF;
		internal TRetConsCadInfConsInfCad[] finfCad;
		[XmlElement(DataType = "token")]
		[Browsable(false)]
		public string verAplic
		{
			get
			{
				string Result;
				Result = fverAplic;
				return Result;
			}
			set
			{
				fverAplic = value;
			}
		}

		[XmlElement(DataType = "token")]
		[Browsable(false)]
		public string cStat
		{
			get
			{
				string Result;
				Result = fcStat;
				return Result;
			}
			set
			{
				fcStat = value;
			}
		}

		[XmlElement(DataType = "token")]
		[Browsable(false)]
		public string xMotivo
		{
			get
			{
				string Result;
				Result = fxMotivo;
				return Result;
			}
			set
			{
				fxMotivo = value;
			}
		}

		[Browsable(false)]
		public string UF
		{
			get
			{
				string Result;
				Result = fuf;
				return Result;
			}
			set
			{
				fuf = value;
			}
		}

		[Browsable(false)]
		[XmlElement("CNPJ", typeof(string), DataType = "token")]
		[XmlElement("CPF", typeof(string), DataType = "token")]
		[XmlElement("IE", typeof(string), DataType = "token")]
		[XmlChoiceIdentifier("ItemElementName")]
		public string Item
		{
			get
			{
				string Result;
				Result = fitem;
				return Result;
			}
			set
			{
				fitem = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public DocumentoRetConsulta ItemElementName
		{
			get
			{
				DocumentoRetConsulta Result;
				Result = fitemElementName;
				return Result;
			}
			set
			{
				fitemElementName = value;
			}
		}

		[Browsable(false)]
		public string dhCons
		{
			get
			{
				string Result;
				Result = fdhCons;
				return Result;
			}
			set
			{
				fdhCons = value;
			}
		}

		[Browsable(false)]
		public string cUF
		{
			get
			{
				string Result;
				Result = fcUF;
				return Result;
			}
			set
			{
				fcUF = value;
			}
		}

		[Browsable(false)]
		[XmlElement("infCad")]
		public TRetConsCadInfConsInfCad[] infCad
		{
			get
			{
				TRetConsCadInfConsInfCad[] Result;
				Result = finfCad;
				return Result;
			}
			set
			{
				finfCad = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TRetConsCadInfCons.iu Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TRetConsCadInfCons.iu Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TRetConsCadInfCons.iu Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TRetConsCadInfCons.iu Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TRetConsCadInfCons.iu Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TRetConsCadInfCons.iu Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TRetConsCadInfCons.iu Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TRetConsCadInfCons()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsCad.Units.untClasseRetConsCad).TypeHandle);
		}
	}
}
