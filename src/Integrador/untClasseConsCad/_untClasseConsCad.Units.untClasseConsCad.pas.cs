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
using untClasseConsCad.Units;

namespace untClasseConsCad
{
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[XmlRoot("ConsCad", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[TUnitName("untClasseConsCad")]
	public class TConsCad : TObjetoBase
	{
		internal TConsCadInfCons finfCons;
		internal string fversao;
		[Browsable(false)]
		public TConsCadInfCons infCons
		{
			get
			{
				TConsCadInfCons Result;
				Result = finfCons;
				return Result;
			}
			set
			{
				finfCons = value;
			}
		}

		[Browsable(false)]
		[XmlAttribute(DataType = "token")]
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

		static TConsCad()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConsCad.Units.untClasseConsCad).TypeHandle);
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[DebuggerStepThrough]
	[TUnitName("untClasseConsCad")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public partial class TConsCadInfCons
	{
		public class ir : Elrevia.Delphi.TClass { public ir() : base(typeof(TConsCadInfCons).TypeHandle) { } }
		internal string fxServ;
		internal string fuf;
		internal string fitem;
		internal DocumentoConsulta fitemElementName;
		[XmlElement(DataType = "token")]
		[Browsable(false)]
		public string xServ
		{
			get
			{
				string Result;
				Result = fxServ;
				return Result;
			}
			set
			{
				fxServ = value;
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
		[XmlChoiceIdentifier("ItemElementName")]
		[XmlElement("CNPJ", typeof(string), DataType = "token")]
		[XmlElement("CPF", typeof(string), DataType = "token")]
		[XmlElement("IE", typeof(string), DataType = "token")]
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

		[XmlIgnore]
		[Browsable(false)]
		public DocumentoConsulta ItemElementName
		{
			get
			{
				DocumentoConsulta Result;
				Result = fitemElementName;
				return Result;
			}
			set
			{
				fitemElementName = value;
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
		public static string ClassName(TConsCadInfCons.ir Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TConsCadInfCons.ir Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
		public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TConsCadInfCons.ir Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TConsCadInfCons.ir Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TConsCadInfCons.ir Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TConsCadInfCons.ir Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TConsCadInfCons.ir Self, MemberInfo ACode)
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

		static TConsCadInfCons()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConsCad.Units.untClasseConsCad).TypeHandle);
		}
	}
}
