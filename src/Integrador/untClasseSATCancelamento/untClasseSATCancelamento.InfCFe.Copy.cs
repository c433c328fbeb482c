using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Vcl;
using untClasseSATCancelamento.Units;
namespace untClasseSATCancelamento
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCancelamento")]
	[XmlType(AnonymousType= true)]
	[DesignerCategory("code")]
	public partial class cancCFeCFeCancInfCFe
	{
		internal string fdEmi;
		internal string fhEmi;
		internal  cancCFeCFeCancInfCFeIde fide;
		internal  cancCFeCFeCancInfCFeEmit femit;
		internal  cancCFeCFeCancInfCFeDest fdest;
		internal  cancCFeCFeCancInfCFeTotal ftotal;
		internal  cancCFeCFeCancInfCFeObsFisco[] finfAdic;
		internal string fversao;
		internal string fid;
		internal string fchCanc;
		[Browsable(false)]
		public string  dEmi
		{
			get
			{
				var Result = fdEmi;
				return Result;
			}
			
			set
			{
				fdEmi = value;
			}
			
		}
		
		[Browsable(false)]
		public string  hEmi
		{
			get
			{
				var Result = fhEmi;
				return Result;
			}
			
			set
			{
				fhEmi = value;
			}
			
		}
		
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeIde  ide
		{
			get
			{
				var Result =  fide;
				return Result;
			}
			
			set
			{
				fide = value;
			}
			
		}
		
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeEmit  emit
		{
			get
			{
				var Result =  femit;
				return Result;
			}
			
			set
			{
				femit = value;
			}
			
		}
		
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeDest  dest
		{
			get
			{
				var Result =  fdest;
				return Result;
			}
			
			set
			{
				fdest = value;
			}
			
		}
		
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeTotal  total
		{
			get
			{
				var Result =  ftotal;
				return Result;
			}
			
			set
			{
				ftotal = value;
			}
			
		}
		
		[XmlArrayItem("obsFisco", IsNullable= false)]
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeObsFisco[]  infAdic
		{
			get
			{
				var Result =  finfAdic;
				return Result;
			}
			
			set
			{
				finfAdic = value;
			}
			
		}
		
		[Browsable(false)]
		[XmlAttribute()]
		public string  versao
		{
			get
			{
				var Result = fversao;
				return Result;
			}
			
			set
			{
				fversao = value;
			}
			
		}
		
		[XmlAttribute()]
		[Browsable(false)]
		public string  Id
		{
			get
			{
				var Result = fid;
				return Result;
			}
			
			set
			{
				fid = value;
			}
			
		}
		
		[Browsable(false)]
		[XmlAttribute()]
		public string  chCanc
		{
			get
			{
				var Result = fchCanc;
				return Result;
			}
			
			set
			{
				fchCanc = value;
			}
			
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.Static)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.Static)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.Static)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.Static)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCancelamento")]
	[XmlType(AnonymousType= true)]
	[DesignerCategory("code")]
	public partial class cancCFeCFeCancInfCFeIde
	{
		internal string fcUF;
		internal string fcNF;
		internal string fmodelo;
		internal string fnserieSAT;
		internal string fnCFe;
		internal string fdEmi;
		internal string fhEmi;
		internal string fcDV;
		internal string fcNPJ;
		internal string fsignAC;
		internal string fassinaturaQRCODE;
		internal string fnumeroCaixa;
		[Browsable(false)]
		public string  cUF
		{
			get
			{
				var Result = fcUF;
				return Result;
			}
			
			set
			{
				fcUF = value;
			}
			
		}
		
		[Browsable(false)]
		public string  cNF
		{
			get
			{
				var Result = fcNF;
				return Result;
			}
			
			set
			{
				fcNF = value;
			}
			
		}
		
		[Browsable(false)]
		[XmlElement("mod", DataType= "token")]
		public string  modelo
		{
			get
			{
				var Result = fmodelo;
				return Result;
			}
			
			set
			{
				fmodelo = value;
			}
			
		}
		
		[Browsable(false)]
		public string  nserieSAT
		{
			get
			{
				var Result = fnserieSAT;
				return Result;
			}
			
			set
			{
				fnserieSAT = value;
			}
			
		}
		
		[Browsable(false)]
		public string  nCFe
		{
			get
			{
				var Result = fnCFe;
				return Result;
			}
			
			set
			{
				fnCFe = value;
			}
			
		}
		
		[Browsable(false)]
		public string  dEmi
		{
			get
			{
				var Result = fdEmi;
				return Result;
			}
			
			set
			{
				fdEmi = value;
			}
			
		}
		
		[Browsable(false)]
		public string  hEmi
		{
			get
			{
				var Result = fhEmi;
				return Result;
			}
			
			set
			{
				fhEmi = value;
			}
			
		}
		
		[Browsable(false)]
		public string  cDV
		{
			get
			{
				var Result = fcDV;
				return Result;
			}
			
			set
			{
				fcDV = value;
			}
			
		}
		
		[Browsable(false)]
		public string  CNPJ
		{
			get
			{
				var Result = fcNPJ;
				return Result;
			}
			
			set
			{
				fcNPJ = value;
			}
			
		}
		
		[Browsable(false)]
		public string  signAC
		{
			get
			{
				var Result = fsignAC;
				return Result;
			}
			
			set
			{
				fsignAC = value;
			}
			
		}
		
		[Browsable(false)]
		public string  assinaturaQRCODE
		{
			get
			{
				var Result = fassinaturaQRCODE;
				return Result;
			}
			
			set
			{
				fassinaturaQRCODE = value;
			}
			
		}
		
		[Browsable(false)]
		public string  numeroCaixa
		{
			get
			{
				var Result = fnumeroCaixa;
				return Result;
			}
			
			set
			{
				fnumeroCaixa = value;
			}
			
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.Static)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.Static)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.Static)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.Static)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCancelamento")]
	[XmlType(AnonymousType= true)]
	[DesignerCategory("code")]
	public partial class cancCFeCFeCancInfCFeEmit
	{
		internal string fcNPJ;
		internal string fxNome;
		internal string fxFant;
		internal  cancCFeCFeCancInfCFeEmitEnderEmit fenderEmit;
		internal string fie;
		internal string fim;
		[Browsable(false)]
		public string  CNPJ
		{
			get
			{
				var Result = fcNPJ;
				return Result;
			}
			
			set
			{
				fcNPJ = value;
			}
			
		}
		
		[Browsable(false)]
		public string  xNome
		{
			get
			{
				var Result = fxNome;
				return Result;
			}
			
			set
			{
				fxNome = value;
			}
			
		}
		
		[Browsable(false)]
		public string  xFant
		{
			get
			{
				var Result = fxFant;
				return Result;
			}
			
			set
			{
				fxFant = value;
			}
			
		}
		
		[Browsable(false)]
		public  cancCFeCFeCancInfCFeEmitEnderEmit  enderEmit
		{
			get
			{
				var Result =  fenderEmit;
				return Result;
			}
			
			set
			{
				fenderEmit = value;
			}
			
		}
		
		[Browsable(false)]
		public string  IE
		{
			get
			{
				var Result = fie;
				return Result;
			}
			
			set
			{
				fie = value;
			}
			
		}
		
		[Browsable(false)]
		public string  IM
		{
			get
			{
				var Result = fim;
				return Result;
			}
			
			set
			{
				fim = value;
			}
			
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.Static)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.Static)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.Static)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.Static)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCancelamento")]
	[XmlType(AnonymousType= true)]
	[DesignerCategory("code")]
	public partial class cancCFeCFeCancInfCFeEmitEnderEmit
	{
		internal string fxLgr;
		internal string fnro;
		internal string fxCpl;
		internal string fxBairro;
		internal string fxMun;
		internal string fcEP;
		[Browsable(false)]
		public string  xLgr
		{
			get
			{
				var Result = fxLgr;
				return Result;
			}
			
			set
			{
				fxLgr = value;
			}
			
		}
		
		[Browsable(false)]
		public string  nro
		{
			get
			{
				var Result = fnro;
				return Result;
			}
			
			set
			{
				fnro = value;
			}
			
		}
		
		[Browsable(false)]
		public string  xCpl
		{
			get
			{
				var Result = fxCpl;
				return Result;
			}
			
			set
			{
				fxCpl = value;
			}
			
		}
		
		[Browsable(false)]
		public string  xBairro
		{
			get
			{
				var Result = fxBairro;
				return Result;
			}
			
			set
			{
				fxBairro = value;
			}
			
		}
		
		[Browsable(false)]
		public string  xMun
		{
			get
			{
				var Result = fxMun;
				return Result;
			}
			
			set
			{
				fxMun = value;
			}
			
		}
		
		[Browsable(false)]
		public string  CEP
		{
			get
			{
				var Result = fcEP;
				return Result;
			}
			
			set
			{
				fcEP = value;
			}
			
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.Static)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.Static)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.Static)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.Static)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCancelamento")]
	[XmlType(AnonymousType= true)]
	[DesignerCategory("code")]
	public partial class cancCFeCFeCancInfCFeDest
	{
		internal string fitem;
		internal  TipoDocumento fitemElementName;
		[Browsable(false)]
		[XmlElement("CPF", typeof(string))]
		[XmlElement("CNPJ", typeof(string))]
		[XmlChoiceIdentifier("ItemElementName")]
		public string  Item
		{
			get
			{
				var Result = fitem;
				return Result;
			}
			
			set
			{
				fitem = value;
			}
			
		}
		
		[Browsable(false)]
		[XmlIgnore()]
		public  TipoDocumento  ItemElementName
		{
			get
			{
				var Result =  fitemElementName;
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
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(MethodKind.Static)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.Static)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.Static)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.Static)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.Static)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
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
