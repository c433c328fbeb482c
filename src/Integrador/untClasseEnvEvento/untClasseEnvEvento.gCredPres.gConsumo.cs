using System.Xml.Serialization;
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace untClasseEnvEvento
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogCredPresOpergIBSCredPres
	{
		internal string fpCredPres;
		internal string fvCredPres;

		[System.ComponentModel.BrowsableAttribute(false)]
		public string pCredPres
		{
			get
			{
				string Result = this.fpCredPres;
				return Result;
			}
			set
			{
				this.fpCredPres = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCredPres
		{
			get
			{
				string Result = this.fvCredPres;
				return Result;
			}
			set
			{
				this.fvCredPres = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogCredPresOpergIBSCredPres()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogCredPresOpergIBSCredPres()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogCredPresOpergCBSCredPres
	{
		internal string fpCredPres;
		internal string fvCredPres;

		[System.ComponentModel.BrowsableAttribute(false)]
		public string pCredPres
		{
			get
			{
				string Result = this.fpCredPres;
				return Result;
			}
			set
			{
				this.fpCredPres = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCredPres
		{
			get
			{
				string Result = this.fvCredPres;
				return Result;
			}
			set
			{
				this.fvCredPres = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogCredPresOpergCBSCredPres()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogCredPresOpergCBSCredPres()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogConsumo
	{
		internal string fnItem;
		internal string fvIBS;
		internal string fvCBS;
		internal TEventoInfEventoDetEventogConsumogControleEstoque fgControleEstoque;
		internal TEventoInfEventoDetEventogConsumoDFeReferenciado fDFeReferenciado;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string nItem
		{
			get
			{
				string Result = this.fnItem;
				return Result;
			}
			set
			{
				this.fnItem = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vIBS
		{
			get
			{
				string Result = this.fvIBS;
				return Result;
			}
			set
			{
				this.fvIBS = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCBS
		{
			get
			{
				string Result = this.fvCBS;
				return Result;
			}
			set
			{
				this.fvCBS = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TEventoInfEventoDetEventogConsumogControleEstoque gControleEstoque
		{
			get
			{
				TEventoInfEventoDetEventogConsumogControleEstoque Result = this.fgControleEstoque;
				return Result;
			}
			set
			{
				this.fgControleEstoque = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TEventoInfEventoDetEventogConsumoDFeReferenciado DFeReferenciado
		{
			get
			{
				TEventoInfEventoDetEventogConsumoDFeReferenciado Result = this.fDFeReferenciado;
				return Result;
			}
			set
			{
				this.fDFeReferenciado = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogConsumo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogConsumo()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogConsumogControleEstoque
	{
		internal string fqConsumo;
		internal string fuConsumo;
		internal string fqtde;
		internal string funidade;

		[System.ComponentModel.BrowsableAttribute(false)]
		public string qConsumo
		{
			get
			{
				string Result = this.fqConsumo;
				return Result;
			}
			set
			{
				this.fqConsumo = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string uConsumo
		{
			get
			{
				string Result = this.fuConsumo;
				return Result;
			}
			set
			{
				this.fuConsumo = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string qtde
		{
			get
			{
				string Result = this.fqtde;
				return Result;
			}
			set
			{
				this.fqtde = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string unidade
		{
			get
			{
				string Result = this.funidade;
				return Result;
			}
			set
			{
				this.funidade = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogConsumogControleEstoque()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogConsumogControleEstoque()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogConsumoDFeReferenciado
	{
		internal string fchaveAcesso;
		internal string fnItem;

		[System.ComponentModel.BrowsableAttribute(false)]
		public string chaveAcesso
		{
			get
			{
				string Result = this.fchaveAcesso;
				return Result;
			}
			set
			{
				this.fchaveAcesso = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string nItem
		{
			get
			{
				string Result = this.fnItem;
				return Result;
			}
			set
			{
				this.fnItem = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogConsumoDFeReferenciado()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogConsumoDFeReferenciado()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
	public class TEventoInfEventoDetEventogImobilizacao
	{
		internal string fnItem;
		internal string fvIBS;
		internal string fvCBS;
		internal TEventoInfEventoDetEventogImobilizacaogControleEstoque fgControleEstoque;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string nItem
		{
			get
			{
				string Result = this.fnItem;
				return Result;
			}
			set
			{
				this.fnItem = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vIBS
		{
			get
			{
				string Result = this.fvIBS;
				return Result;
			}
			set
			{
				this.fvIBS = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public string vCBS
		{
			get
			{
				string Result = this.fvCBS;
				return Result;
			}
			set
			{
				this.fvCBS = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TEventoInfEventoDetEventogImobilizacaogControleEstoque gControleEstoque
		{
			get
			{
				TEventoInfEventoDetEventogImobilizacaogControleEstoque Result = this.fgControleEstoque;
				return Result;
			}
			set
			{
				this.fgControleEstoque = value;
			}
		}

		public void Free()
		{
			System.Object _self = this;
			TObjectHelper.Free(_self);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public TClass ClassType()
		{
			System.Object _self = this;
			return TObjectHelper.ClassType(_self);
		}

		static TEventoInfEventoDetEventogImobilizacao()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
		}

		public TEventoInfEventoDetEventogImobilizacao()
		{
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string ClassName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool ClassNameIs([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		[TMethodAttribute(TMethodKinds.Class)]
		public static TClass ClassParent([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static Type ClassInfo([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static bool InheritsFrom([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static System.Reflection.MemberInfo MethodAddress([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(TMethodKinds.Class)]
		public static string MethodName([TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] TClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			System.Object _self = this;
			return TObjectHelper.FieldAddress(_self, AName);
		}

		public void Dispatch(ref object Message)
		{
			System.Object _self = this;
			TObjectHelper.Dispatch(_self, ref Message);
		}
	}
}
