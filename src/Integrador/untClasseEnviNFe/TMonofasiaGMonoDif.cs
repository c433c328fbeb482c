using System.Xml.Serialization;
using System.ComponentModel;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
	[TUnitName("untClasseEnviNFe")]
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	public partial class TMonofasiaGMonoDif
	{
		public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TMonofasiaGMonoDif).TypeHandle) { } }
		internal string fpDifIBS;

		internal string fvIBSMonoDif;

		internal string fpDifCBS;

		internal string fvCBSMonoDif;

		[Browsable(false)]
		public string pDifIBS
		{
			get
			{
				string result = this.fpDifIBS;
				return result;
			}
			set
			{
				this.SetpDifIBS(value);
			}
		}

		[Browsable(false)]
		public string vIBSMonoDif
		{
			get
			{
				string result = this.fvIBSMonoDif;
				return result;
			}
			set
			{
				this.SetvIBSMonoDif(value);
			}
		}

		[Browsable(false)]
		public string pDifCBS
		{
			get
			{
				string result = this.fpDifCBS;
				return result;
			}
			set
			{
				this.SetpDifCBS(value);
			}
		}

		[Browsable(false)]
		public string vCBSMonoDif
		{
			get
			{
				string result = this.fvCBSMonoDif;
				return result;
			}
			set
			{
				this.SetvCBSMonoDif(value);
			}
		}

		internal void SetpDifIBS(string pDifIBS)
		{
			this.fpDifIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDifIBS);
		}

		internal void SetvIBSMonoDif(string vIBSMonoDif)
		{
			this.fvIBSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoDif);
		}

		internal void SetpDifCBS(string pDifCBS)
		{
			this.fpDifCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDifCBS);
		}

		internal void SetvCBSMonoDif(string vCBSMonoDif)
		{
			this.fvCBSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoDif);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TMonofasiaGMonoDif.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TMonofasiaGMonoDif.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TMonofasiaGMonoDif.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TMonofasiaGMonoDif.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TMonofasiaGMonoDif.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TMonofasiaGMonoDif.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TMonofasiaGMonoDif.MetaClass Self, MemberInfo ACode)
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
