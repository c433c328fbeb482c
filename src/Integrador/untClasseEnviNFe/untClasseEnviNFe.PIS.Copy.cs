using System;
using Elrevia.Delphi;
using untTrataStrings;

namespace untClasseEnviNFe
{
	[TUnitNameAttribute("untClasseEnviNFe")] [System.Serializable][System.ComponentModel.DesignerCategory("code")][System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")][System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")][System.Diagnostics.DebuggerStepThrough()]
	public class TNFeInfNFeDetImpostoPISPISNT
	{
		internal string fcST;
		internal void SetcST(string cST)
		{
			fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string CST
		{
			get
			{
				string Result = fcST;
				return Result;
			}
			set
			{
				SetcST(value);
			}
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)] public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)] public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)] [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)] public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)] public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)] public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)] public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}

	[TUnitNameAttribute("untClasseEnviNFe")] [System.Serializable][System.ComponentModel.DesignerCategory("code")][System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")][System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")][System.Diagnostics.DebuggerStepThrough()]
	public class TNFeInfNFeDetImpostoPISPISOutr
	{
		internal string fcST;
		
		internal string[] fitems;
		
		internal TributacaoPIS[] fitemsElementName;
		
		internal string fvPIS;
		internal void SetcST(string cST)
		{
			fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetvPIS(string vPIS)
		{
			fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string CST
		{
			get
			{
				string Result = fcST;
				return Result;
			}
			set
			{
				SetcST(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("pPIS", typeof(string))][System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))][System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))][System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))][System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")][System.ComponentModel.Browsable(false)]
		public string[] Items
		{
			get
			{
				string[] Result = fitems;
				return Result;
			}
			set
			{
				fitems = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][System.Xml.Serialization.XmlElementAttribute(ElementName="ItemsElementName")][System.ComponentModel.Browsable(false)]
		public TributacaoPIS[] ItemsElementName
		{
			get
			{
				TributacaoPIS[] Result = fitemsElementName;
				return Result;
			}
			set
			{
				fitemsElementName = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPIS
		{
			get
			{
				string Result = fvPIS;
				return Result;
			}
			set
			{
				SetvPIS(value);
			}
		}
		public void SetaOcorItems(int Tam)
		{
			{
				string[] ItemsTmp;
				int TotalTamCopiar;
				string[] ItemsAtual = this.fitems;
				int TamItems = Tam;
				if (Tam < 0)
				{
					TamItems = 0;
				}
				string[] ItemsNovo = new string[TamItems];
				ItemsTmp = ItemsNovo;
				if (Tam > 0 && ItemsAtual != null)
				{
					TotalTamCopiar = ItemsAtual.Length;
					if (TotalTamCopiar > Tam)
					{
						TotalTamCopiar = Tam;
					}
					if (TotalTamCopiar > 0)
					{
						global::System.Array.Copy(ItemsAtual, ItemsTmp, TotalTamCopiar);
					}
				}
				this.fitems = ItemsTmp;
			}
			{
				TributacaoPIS[] ItemsElementNameTmp;
				int TotalTamCopiar_2;
				TributacaoPIS[] ItemsElementNameAtual = this.fitemsElementName;
				int TamItemsElementName = Tam;
				if (Tam < 0)
				{
					TamItemsElementName = 0;
				}
				TributacaoPIS[] ItemsElementNameNovo = new TributacaoPIS[TamItemsElementName];
				ItemsElementNameTmp = ItemsElementNameNovo;
				if (Tam > 0 && ItemsElementNameAtual != null)
				{
					TotalTamCopiar_2 = ItemsElementNameAtual.Length;
					if (TotalTamCopiar_2 > Tam)
					{
						TotalTamCopiar_2 = Tam;
					}
					if (TotalTamCopiar_2 > 0)
					{
						global::System.Array.Copy(ItemsElementNameAtual, ItemsElementNameTmp, TotalTamCopiar_2);
					}
				}
				this.fitemsElementName = ItemsElementNameTmp;
			}
		}
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)] public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)] public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)] [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)] public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)] public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)] public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)] public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}

	[TUnitNameAttribute("untClasseEnviNFe")] [System.Serializable][System.ComponentModel.DesignerCategory("code")][System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")][System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")][System.Diagnostics.DebuggerStepThrough()]
	public class TNFeInfNFeDetImpostoPISPISQtde
	{
		internal string fcST;
		
		internal string fqBCProd;
		
		internal string fvAliqProd;
		
		internal string fvPIS;
		internal void SetcST(string cST)
		{
			fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetqBCProd(string qBCProd)
		{
			fqBCProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCProd);
		}
		
		internal void SetvAliqProd(string vAliqProd)
		{
			fvAliqProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAliqProd);
		}
		
		internal void SetvPIS(string vPIS)
		{
			fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string CST
		{
			get
			{
				string Result = fcST;
				return Result;
			}
			set
			{
				SetcST(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string qBCProd
		{
			get
			{
				string Result = fqBCProd;
				return Result;
			}
			set
			{
				SetqBCProd(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vAliqProd
		{
			get
			{
				string Result = fvAliqProd;
				return Result;
			}
			set
			{
				SetvAliqProd(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPIS
		{
			get
			{
				string Result = fvPIS;
				return Result;
			}
			set
			{
				SetvPIS(value);
			}
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)] public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)] public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)] [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)] public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)] public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)] public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)] public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}

	[TUnitNameAttribute("untClasseEnviNFe")] [System.Serializable][System.ComponentModel.DesignerCategory("code")][System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")][System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")][System.Diagnostics.DebuggerStepThrough()]
	public class TNFeInfNFeDetImpostoPISST
	{
		internal string[] fitems;
		
		internal TributacaoPIS[] fitemsElementName;
		
		internal string fvPIS;
		
		internal string findSomaPISST;
		
		internal bool findSomaPISSTFieldSpecified;
		internal void SetvPIS(string vPIS)
		{
			fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
		}
		
		internal void SetindSomaPISST(string indSomaPISST)
		{
			findSomaPISST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indSomaPISST));
		}
		
		[System.Xml.Serialization.XmlElementAttribute("pPIS", typeof(string))][System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))][System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))][System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))][System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")][System.ComponentModel.Browsable(false)]
		public string[] Items
		{
			get
			{
				string[] Result = fitems;
				return Result;
			}
			set
			{
				fitems = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][System.Xml.Serialization.XmlElementAttribute(ElementName="ItemsElementName")][System.ComponentModel.Browsable(false)]
		public TributacaoPIS[] ItemsElementName
		{
			get
			{
				TributacaoPIS[] Result = fitemsElementName;
				return Result;
			}
			set
			{
				fitemsElementName = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPIS
		{
			get
			{
				string Result = fvPIS;
				return Result;
			}
			set
			{
				SetvPIS(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string indSomaPISST
		{
			get
			{
				string Result = findSomaPISST;
				return Result;
			}
			set
			{
				SetindSomaPISST(value);
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][System.ComponentModel.Browsable(false)]
		public bool indSomaPISSTSpecified
		{
			get
			{
				bool Result = findSomaPISSTFieldSpecified;
				return Result;
			}
			set
			{
				findSomaPISSTFieldSpecified = value;
			}
		}
		public void SetaOcorItems(int Tam)
		{
			{
				string[] ItemsTmp;
				int TotalTamCopiar;
				string[] ItemsAtual = this.fitems;
				int TamItems = Tam;
				if (Tam < 0)
				{
					TamItems = 0;
				}
				string[] ItemsNovo = new string[TamItems];
				ItemsTmp = ItemsNovo;
				if (Tam > 0 && ItemsAtual != null)
				{
					TotalTamCopiar = ItemsAtual.Length;
					if (TotalTamCopiar > Tam)
					{
						TotalTamCopiar = Tam;
					}
					if (TotalTamCopiar > 0)
					{
						global::System.Array.Copy(ItemsAtual, ItemsTmp, TotalTamCopiar);
					}
				}
				this.fitems = ItemsTmp;
			}
			{
				TributacaoPIS[] ItemsElementNameTmp;
				int TotalTamCopiar_2;
				TributacaoPIS[] ItemsElementNameAtual = this.fitemsElementName;
				int TamItemsElementName = Tam;
				if (Tam < 0)
				{
					TamItemsElementName = 0;
				}
				TributacaoPIS[] ItemsElementNameNovo = new TributacaoPIS[TamItemsElementName];
				ItemsElementNameTmp = ItemsElementNameNovo;
				if (Tam > 0 && ItemsElementNameAtual != null)
				{
					TotalTamCopiar_2 = ItemsElementNameAtual.Length;
					if (TotalTamCopiar_2 > Tam)
					{
						TotalTamCopiar_2 = Tam;
					}
					if (TotalTamCopiar_2 > 0)
					{
						global::System.Array.Copy(ItemsElementNameAtual, ItemsElementNameTmp, TotalTamCopiar_2);
					}
				}
				this.fitemsElementName = ItemsElementNameTmp;
			}
		}
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)] public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)] public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)] [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)] public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)] public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)] public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)] public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}

	[TUnitNameAttribute("untClasseEnviNFe")] [System.Serializable][System.ComponentModel.DesignerCategory("code")][System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")][System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")][System.Diagnostics.DebuggerStepThrough()]
	public class TNFeInfNFeDetImpostoCOFINS
	{
		internal object fitem;
		
		[System.Xml.Serialization.XmlElementAttribute("COFINSAliq", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))][System.Xml.Serialization.XmlElementAttribute("COFINSNT", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))][System.Xml.Serialization.XmlElementAttribute("COFINSOutr", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))][System.Xml.Serialization.XmlElementAttribute("COFINSQtde", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))][System.ComponentModel.Browsable(false)]
		public object Item
		{
			get
			{
				object Result = fitem;
				return Result;
			}
			set
			{
				fitem = value;
			}
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4)] public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4)] public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4)] [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4)] public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4)] public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4)] public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4)] public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
