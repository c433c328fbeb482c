using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseSATCFe.Units;
using untTrataStrings.Units;

namespace untClasseSATCFe
{
	[TUnitName("untClasseSATCFe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public partial class envCFeCFeInfCFeDest
	{
		public class jz : Elrevia.Delphi.TClass { public jz() : base(typeof(envCFeCFeInfCFeDest).TypeHandle) { } }
		internal string fitem;

		internal TipoDocumento fitemElementName;

		internal string fxNome;

		[Browsable(false)]
		[XmlElement(typeof(string), ElementName = "CPF")]
		[XmlChoiceIdentifier("ItemElementName")]
		[XmlElement(typeof(string), ElementName = "CNPJ")]
		public string Item
		{
			get
			{
				return fitem;
			}
			set
			{
				fitem = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public TipoDocumento ItemElementName
		{
			get
			{
				return fitemElementName;
			}
			set
			{
				fitemElementName = value;
			}
		}

		[Browsable(false)]
		public string xNome
		{
			get
			{
				return fxNome;
			}
			set
			{
				SetxNome(value);
			}
		}

		internal void SetxNome(string xNome)
		{
			fxNome = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome));
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(jz Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(jz Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(jz Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(jz Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(jz Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(jz Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(jz Self, global::System.Reflection.MemberInfo ACode)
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
	}

	[TUnitName("untClasseSATCFe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public partial class envCFeCFeInfCFeEntrega
	{
		public class ka : Elrevia.Delphi.TClass { public ka() : base(typeof(envCFeCFeInfCFeEntrega).TypeHandle) { } }
		internal string fxLgr;

		internal string fnro;

		internal string fxCpl;

		internal string fxBairro;

		internal string fxMun;

		internal string fuf;

		[Browsable(false)]
		public string xLgr
		{
			get
			{
				return fxLgr;
			}
			set
			{
				fxLgr = value;
			}
		}

		[Browsable(false)]
		public string nro
		{
			get
			{
				return fnro;
			}
			set
			{
				fnro = value;
			}
		}

		[Browsable(false)]
		public string xCpl
		{
			get
			{
				return fxCpl;
			}
			set
			{
				SetxCpl(value);
			}
		}

		[Browsable(false)]
		public string xBairro
		{
			get
			{
				return fxBairro;
			}
			set
			{
				fxBairro = value;
			}
		}

		[Browsable(false)]
		public string xMun
		{
			get
			{
				return fxMun;
			}
			set
			{
				fxMun = value;
			}
		}

		[Browsable(false)]
		public string UF
		{
			get
			{
				return fuf;
			}
			set
			{
				fuf = value;
			}
		}

		internal void SetxCpl(string xCpl)
		{
			fxCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCpl));
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(ka Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ka Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(ka Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(ka Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ka Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(ka Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(ka Self, global::System.Reflection.MemberInfo ACode)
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
	}

	[TUnitName("untClasseSATCFe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public partial class envCFeCFeInfCFeDet
	{
		public class kb : Elrevia.Delphi.TClass { public kb() : base(typeof(envCFeCFeInfCFeDet).TypeHandle) { } }
		internal envCFeCFeInfCFeDetProd fprod;

		internal envCFeCFeInfCFeDetImposto fimposto;

		internal string finfAdProd;

		internal string fnItem;

		[Browsable(false)]
		public envCFeCFeInfCFeDetProd prod
		{
			get
			{
				return fprod;
			}
			set
			{
				fprod = value;
			}
		}

		[Browsable(false)]
		public envCFeCFeInfCFeDetImposto imposto
		{
			get
			{
				return fimposto;
			}
			set
			{
				fimposto = value;
			}
		}

		[Browsable(false)]
		public string infAdProd
		{
			get
			{
				return finfAdProd;
			}
			set
			{
				SetinfAdProd(value);
			}
		}

		[XmlAttribute]
		[Browsable(false)]
		public string nItem
		{
			get
			{
				return fnItem;
			}
			set
			{
				fnItem = value;
			}
		}

		internal void SetinfAdProd(string infAdProd)
		{
			finfAdProd = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infAdProd));
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(kb Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(kb Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(kb Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(kb Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(kb Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(kb Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(kb Self, global::System.Reflection.MemberInfo ACode)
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
	}

	[TUnitName("untClasseSATCFe")]
	[XmlType(AnonymousType = true)]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class envCFeCFeInfCFeDetProd
	{
		public class kc : Elrevia.Delphi.TClass { public kc() : base(typeof(envCFeCFeInfCFeDetProd).TypeHandle) { } }
		internal string fcProd;

		internal string fcEAN;

		internal string fxProd;

		internal string fnCM;

		internal string fcEST;

		internal string fcFOP;

		internal string fuCom;

		internal string fqCom;

		internal string fvUnCom;

		internal string fvProd;

		internal string findRegra;

		internal string fvDesc;

		internal string fvOutro;

		internal string fvItem;

		internal string fvRatDesc;

		internal string fvRatAcr;

		internal envCFeCFeInfCFeDetProdObsFiscoDet[] fobsFiscoDet;

		[Browsable(false)]
		public string cProd
		{
			get
			{
				return fcProd;
			}
			set
			{
				fcProd = value;
			}
		}

		[Browsable(false)]
		public string cEAN
		{
			get
			{
				return fcEAN;
			}
			set
			{
				SetcEAN(value);
			}
		}

		[Browsable(false)]
		public string xProd
		{
			get
			{
				return fxProd;
			}
			set
			{
				fxProd = value;
			}
		}

		[Browsable(false)]
		public string NCM
		{
			get
			{
				return fnCM;
			}
			set
			{
				SetnCM(value);
			}
		}

		[Browsable(false)]
		public string CEST
		{
			get
			{
				return fcEST;
			}
			set
			{
				SetcEST(value);
			}
		}

		[Browsable(false)]
		public string CFOP
		{
			get
			{
				return fcFOP;
			}
			set
			{
				fcFOP = value;
			}
		}

		[Browsable(false)]
		public string uCom
		{
			get
			{
				return fuCom;
			}
			set
			{
				fuCom = value;
			}
		}

		[Browsable(false)]
		public string qCom
		{
			get
			{
				return fqCom;
			}
			set
			{
				fqCom = value;
			}
		}

		[Browsable(false)]
		public string vUnCom
		{
			get
			{
				return fvUnCom;
			}
			set
			{
				fvUnCom = value;
			}
		}

		[Browsable(false)]
		public string vProd
		{
			get
			{
				return fvProd;
			}
			set
			{
				fvProd = value;
			}
		}

		[Browsable(false)]
		public string indRegra
		{
			get
			{
				return findRegra;
			}
			set
			{
				findRegra = value;
			}
		}

		[Browsable(false)]
		public string vDesc
		{
			get
			{
				return fvDesc;
			}
			set
			{
				SetvDesc(value);
			}
		}

		[Browsable(false)]
		public string vOutro
		{
			get
			{
				return fvOutro;
			}
			set
			{
				SetvOutro(value);
			}
		}

		[Browsable(false)]
		public string vItem
		{
			get
			{
				return fvItem;
			}
			set
			{
				fvItem = value;
			}
		}

		[Browsable(false)]
		public string vRatDesc
		{
			get
			{
				return fvRatDesc;
			}
			set
			{
				fvRatDesc = value;
			}
		}

		[Browsable(false)]
		public string vRatAcr
		{
			get
			{
				return fvRatAcr;
			}
			set
			{
				fvRatAcr = value;
			}
		}

		[XmlElement("obsFiscoDet")]
		[Browsable(false)]
		public envCFeCFeInfCFeDetProdObsFiscoDet[] obsFiscoDet
		{
			get
			{
				return fobsFiscoDet;
			}
			set
			{
				fobsFiscoDet = value;
			}
		}

		internal void SetcEAN(string cEAN)
		{
			fcEAN = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEAN));
		}

		internal void SetnCM(string nCM)
		{
			fnCM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCM));
		}

		internal void SetcEST(string cEST)
		{
			fcEST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEST));
		}

		internal void SetvDesc(string vDesc)
		{
			fvDesc = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDesc));
		}

		internal void SetvOutro(string vOutro)
		{
			fvOutro = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOutro));
		}

		public void SetaOcorObsFiscoDet(int Tam)
		{
			envCFeCFeInfCFeDetProdObsFiscoDet[] anterior = fobsFiscoDet;
			int tamanho = Tam;
			if (Tam < 0)
			{
				tamanho = 0;
			}
			envCFeCFeInfCFeDetProdObsFiscoDet[] novo = new envCFeCFeInfCFeDetProdObsFiscoDet[tamanho];
			if (Tam > 0 && anterior != null)
			{
				int copiar = anterior.Length;
				if (copiar > Tam)
				{
					copiar = Tam;
				}
				if (copiar > 0)
				{
					Array.Copy(anterior, novo, copiar);
				}
			}
			fobsFiscoDet = novo;
			for (int i = 0; i < Tam; i++)
			{
				obsFiscoDet[i] = new envCFeCFeInfCFeDetProdObsFiscoDet();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(kc Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(kc Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(kc Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(kc Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(kc Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(kc Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(kc Self, global::System.Reflection.MemberInfo ACode)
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
	}

	[TUnitName("untClasseSATCFe")]
	[XmlType(AnonymousType = true)]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class envCFeCFeInfCFeDetProdObsFiscoDet
	{
		public class kd : Elrevia.Delphi.TClass { public kd() : base(typeof(envCFeCFeInfCFeDetProdObsFiscoDet).TypeHandle) { } }
		internal string fxTextoDet;

		internal string fxCampoDet;

		[Browsable(false)]
		public string xTextoDet
		{
			get
			{
				return fxTextoDet;
			}
			set
			{
				fxTextoDet = value;
			}
		}

		[XmlAttribute]
		[Browsable(false)]
		public string xCampoDet
		{
			get
			{
				return fxCampoDet;
			}
			set
			{
				fxCampoDet = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(kd Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(kd Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(kd Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(kd Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(kd Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(kd Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(kd Self, global::System.Reflection.MemberInfo ACode)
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
	}
}
