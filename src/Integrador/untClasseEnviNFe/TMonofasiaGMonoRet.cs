using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseEnviNFe")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	public partial class TMonofasiaGMonoRet
	{
		public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TMonofasiaGMonoRet).TypeHandle) { } }
		internal string fqBCMonoRet;

		internal string fadRemIBSRet;

		internal string fvIBSMonoRet;

		internal string fadRemCBSRet;

		internal string fvCBSMonoRet;

		[Browsable(false)]
		public string qBCMonoRet
		{
			get
			{
				string result = this.fqBCMonoRet;
				return result;
			}
			set
			{
				this.SetqBCMonoRet(value);
			}
		}

		[Browsable(false)]
		public string adRemIBSRet
		{
			get
			{
				string result = this.fadRemIBSRet;
				return result;
			}
			set
			{
				this.SetadRemIBSRet(value);
			}
		}

		[Browsable(false)]
		public string vIBSMonoRet
		{
			get
			{
				string result = this.fvIBSMonoRet;
				return result;
			}
			set
			{
				this.SetvIBSMonoRet(value);
			}
		}

		[Browsable(false)]
		public string adRemCBSRet
		{
			get
			{
				string result = this.fadRemCBSRet;
				return result;
			}
			set
			{
				this.SetadRemCBSRet(value);
			}
		}

		[Browsable(false)]
		public string vCBSMonoRet
		{
			get
			{
				string result = this.fvCBSMonoRet;
				return result;
			}
			set
			{
				this.SetvCBSMonoRet(value);
			}
		}

		internal void SetqBCMonoRet(string qBCMonoRet)
		{
			this.fqBCMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoRet);
		}

		internal void SetadRemIBSRet(string adRemIBSRet)
		{
			this.fadRemIBSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBSRet);
		}

		internal void SetvIBSMonoRet(string vIBSMonoRet)
		{
			this.fvIBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoRet);
		}

		internal void SetadRemCBSRet(string adRemCBSRet)
		{
			this.fadRemCBSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBSRet);
		}

		internal void SetvCBSMonoRet(string vCBSMonoRet)
		{
			this.fvCBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoRet);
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
		public static string ClassName(TMonofasiaGMonoRet.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TMonofasiaGMonoRet.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TMonofasiaGMonoRet.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TMonofasiaGMonoRet.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TMonofasiaGMonoRet.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TMonofasiaGMonoRet.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TMonofasiaGMonoRet.MetaClass Self, MemberInfo ACode)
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
