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
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[Serializable]
	[DesignerCategory("code")]
	public partial class TMonofasiaGMonoReten
	{
		public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TMonofasiaGMonoReten).TypeHandle) { } }
		internal string fqBCMonoReten;

		internal string fadRemIBSReten;

		internal string fvIBSMonoReten;

		internal string fadRemCBSReten;

		internal string fvCBSMonoReten;

		[Browsable(false)]
		public string qBCMonoReten
		{
			get
			{
				string result = this.fqBCMonoReten;
				return result;
			}
			set
			{
				this.SetqBCMonoReten(value);
			}
		}

		[Browsable(false)]
		public string adRemIBSReten
		{
			get
			{
				string result = this.fadRemIBSReten;
				return result;
			}
			set
			{
				this.SetadRemIBSReten(value);
			}
		}

		[Browsable(false)]
		public string vIBSMonoReten
		{
			get
			{
				string result = this.fvIBSMonoReten;
				return result;
			}
			set
			{
				this.SetvIBSMonoReten(value);
			}
		}

		[Browsable(false)]
		public string adRemCBSReten
		{
			get
			{
				string result = this.fadRemCBSReten;
				return result;
			}
			set
			{
				this.SetadRemCBSReten(value);
			}
		}

		[Browsable(false)]
		public string vCBSMonoReten
		{
			get
			{
				string result = this.fvCBSMonoReten;
				return result;
			}
			set
			{
				this.SetvCBSMonoReten(value);
			}
		}

		internal void SetqBCMonoReten(string qBCMonoReten)
		{
			this.fqBCMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoReten);
		}

		internal void SetadRemIBSReten(string adRemIBSReten)
		{
			this.fadRemIBSReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBSReten);
		}

		internal void SetvIBSMonoReten(string vIBSMonoReten)
		{
			this.fvIBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoReten);
		}

		internal void SetadRemCBSReten(string adRemCBSReten)
		{
			this.fadRemCBSReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBSReten);
		}

		internal void SetvCBSMonoReten(string vCBSMonoReten)
		{
			this.fvCBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoReten);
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
		public static string ClassName(TMonofasiaGMonoReten.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TMonofasiaGMonoReten.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TMonofasiaGMonoReten.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TMonofasiaGMonoReten.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TMonofasiaGMonoReten.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TMonofasiaGMonoReten.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TMonofasiaGMonoReten.MetaClass Self, MemberInfo ACode)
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
