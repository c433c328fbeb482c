using Elrevia.Delphi;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
	[Serializable]
	[TUnitName("untClasseEnviNFe")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TNFeInfNFeDetImpostoCOFINSCOFINSAliq
	{
		internal string fcST;

		internal string fvBC;

		internal string fpCOFINS;

		internal string fvCOFINS;

		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.SetcST(value);
			}
		}

		[Browsable(false)]
		public string pCOFINS
		{
			get
			{
				return this.fpCOFINS;
			}
			set
			{
				this.SetpCOFINS(value);
			}
		}

		[Browsable(false)]
		public string vBC
		{
			get
			{
				return this.fvBC;
			}
			set
			{
				this.SetvBC(value);
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		public TNFeInfNFeDetImpostoCOFINSCOFINSAliq()
		{
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TMetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TMetaClass Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		internal void SetcST(string cST)
		{
			this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}

		internal void SetpCOFINS(string pCOFINS)
		{
			this.fpCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCOFINS);
		}

		internal void SetvBC(string vBC)
		{
			this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[TUnitName("untClasseEnviNFe")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TNFeInfNFeDetImpostoCOFINSCOFINSNT
	{
		internal string fcST;

		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.SetcST(value);
			}
		}

		public TNFeInfNFeDetImpostoCOFINSCOFINSNT()
		{
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TMetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TMetaClass Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		internal void SetcST(string cST)
		{
			this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[TUnitName("untClasseEnviNFe")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TNFeInfNFeDetImpostoCOFINSCOFINSOutr
	{
		internal string fcST;

		internal string[] fitems;

		internal TributacaoCOFINS[] fitemsElementName;

		internal string fvCOFINS;

		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.SetcST(value);
			}
		}

		[Browsable(false)]
		[XmlChoiceIdentifier("ItemsElementName")]
		[XmlElement("pCOFINS", typeof(string))]
		[XmlElement("qBCProd", typeof(string))]
		[XmlElement("vAliqProd", typeof(string))]
		[XmlElement("vBC", typeof(string))]
		public string[] Items
		{
			get
			{
				return this.fitems;
			}
			set
			{
				this.fitems = value;
			}
		}

		[Browsable(false)]
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public TributacaoCOFINS[] ItemsElementName
		{
			get
			{
				return this.fitemsElementName;
			}
			set
			{
				this.fitemsElementName = value;
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		public TNFeInfNFeDetImpostoCOFINSCOFINSOutr()
		{
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TMetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TMetaClass Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public void SetaOcorItems(int Tam)
		{
			int tamanho = (Tam >= 0 ? Tam : 0);
			string[] novosItems = new string[tamanho];
			if (Tam > 0 && this.fitems != null)
			{
				int quantidade = this.fitems.Length;
				if (quantidade > Tam)
				{
					quantidade = Tam;
				}
				if (quantidade > 0)
				{
					Array.Copy(this.fitems, novosItems, quantidade);
				}
			}
			this.fitems = novosItems;
			TributacaoCOFINS[] novosNomes = new TributacaoCOFINS[tamanho];
			if (Tam > 0 && this.fitemsElementName != null)
			{
				int quantidadeNomes = this.fitemsElementName.Length;
				if (quantidadeNomes > Tam)
				{
					quantidadeNomes = Tam;
				}
				if (quantidadeNomes > 0)
				{
					Array.Copy(this.fitemsElementName, novosNomes, quantidadeNomes);
				}
			}
			this.fitemsElementName = novosNomes;
		}

		internal void SetcST(string cST)
		{
			this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
		}
	}

	[Serializable]
	[TUnitName("untClasseEnviNFe")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TNFeInfNFeDetImpostoCOFINSCOFINSQtde
	{
		internal string fcST;

		internal string fqBCProd;

		internal string fvAliqProd;

		internal string fvCOFINS;

		[Browsable(false)]
		public string CST
		{
			get
			{
				return this.fcST;
			}
			set
			{
				this.SetcST(value);
			}
		}

		[Browsable(false)]
		public string qBCProd
		{
			get
			{
				return this.fqBCProd;
			}
			set
			{
				this.SetqBCProd(value);
			}
		}

		[Browsable(false)]
		public string vAliqProd
		{
			get
			{
				return this.fvAliqProd;
			}
			set
			{
				this.SetvAliqProd(value);
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		public TNFeInfNFeDetImpostoCOFINSCOFINSQtde()
		{
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TMetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TMetaClass Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		internal void SetcST(string cST)
		{
			this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}

		internal void SetqBCProd(string qBCProd)
		{
			this.fqBCProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCProd);
		}

		internal void SetvAliqProd(string vAliqProd)
		{
			this.fvAliqProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAliqProd);
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[DesignerCategory("code")]
	[TUnitName("untClasseEnviNFe")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public partial class TNFeInfNFeDetImpostoCOFINSST
	{
		internal string[] fitems;

		internal TributacaoCOFINS[] fitemsElementName;

		internal string fvCOFINS;

		internal string findSomaCOFINSST;

		internal bool findSomaCOFINSSTFieldSpecified;

		[Browsable(false)]
		[XmlChoiceIdentifier("ItemsElementName")]
		[XmlElement("pCOFINS", typeof(string))]
		[XmlElement("qBCProd", typeof(string))]
		[XmlElement("vAliqProd", typeof(string))]
		[XmlElement("vBC", typeof(string))]
		public string[] Items
		{
			get
			{
				return this.fitems;
			}
			set
			{
				this.fitems = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		[XmlElement("ItemsElementName")]
		public TributacaoCOFINS[] ItemsElementName
		{
			get
			{
				return this.fitemsElementName;
			}
			set
			{
				this.fitemsElementName = value;
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				return this.fvCOFINS;
			}
			set
			{
				this.SetvCOFINS(value);
			}
		}

		[Browsable(false)]
		public string indSomaCOFINSST
		{
			get
			{
				return this.findSomaCOFINSST;
			}
			set
			{
				this.SetindSomaCOFINSST(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool indSomaCOFINSSTSpecified
		{
			get
			{
				return this.findSomaCOFINSSTFieldSpecified;
			}
			set
			{
				this.findSomaCOFINSSTFieldSpecified = value;
			}
		}

		public TNFeInfNFeDetImpostoCOFINSST()
		{
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TMetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TMetaClass Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public void SetaOcorItems(int Tam)
		{
			int tamanho = (Tam >= 0 ? Tam : 0);
			string[] novosItems = new string[tamanho];
			if (Tam > 0 && this.fitems != null)
			{
				int quantidade = this.fitems.Length;
				if (quantidade > Tam)
				{
					quantidade = Tam;
				}
				if (quantidade > 0)
				{
					Array.Copy(this.fitems, novosItems, quantidade);
				}
			}
			this.fitems = novosItems;
			TributacaoCOFINS[] novosNomes = new TributacaoCOFINS[tamanho];
			if (Tam > 0 && this.fitemsElementName != null)
			{
				int quantidadeNomes = this.fitemsElementName.Length;
				if (quantidadeNomes > Tam)
				{
					quantidadeNomes = Tam;
				}
				if (quantidadeNomes > 0)
				{
					Array.Copy(this.fitemsElementName, novosNomes, quantidadeNomes);
				}
			}
			this.fitemsElementName = novosNomes;
		}

		internal void SetvCOFINS(string vCOFINS)
		{
			this.fvCOFINS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCOFINS);
		}

		internal void SetindSomaCOFINSST(string indSomaCOFINSST)
		{
			this.findSomaCOFINSST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indSomaCOFINSST));
		}
	}
}
