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
	[Serializable]
	[TUnitName("untClasseEnviNFe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public partial class TMonofasiaGMonoPadrao
	{
		public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TMonofasiaGMonoPadrao).TypeHandle) { } }
		internal string fqBCMono;

		internal string fadRemIBS;

		internal string fadRemCBS;

		internal string fvIBSMono;

		internal string fvCBSMono;

		[Browsable(false)]
		public string qBCMono
		{
			get
			{
				string result = this.fqBCMono;
				return result;
			}
			set
			{
				this.SetqBCMono(value);
			}
		}

		[Browsable(false)]
		public string adRemIBS
		{
			get
			{
				string result = this.fadRemIBS;
				return result;
			}
			set
			{
				this.SetadRemIBS(value);
			}
		}

		[Browsable(false)]
		public string adRemCBS
		{
			get
			{
				string result = this.fadRemCBS;
				return result;
			}
			set
			{
				this.SetadRemCBS(value);
			}
		}

		[Browsable(false)]
		public string vIBSMono
		{
			get
			{
				string result = this.fvIBSMono;
				return result;
			}
			set
			{
				this.SetvIBSMono(value);
			}
		}

		[Browsable(false)]
		public string vCBSMono
		{
			get
			{
				string result = this.fvCBSMono;
				return result;
			}
			set
			{
				this.SetvCBSMono(value);
			}
		}

		internal void SetqBCMono(string qBCMono)
		{
			this.fqBCMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMono);
		}

		internal void SetadRemIBS(string adRemIBS)
		{
			this.fadRemIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIBS);
		}

		internal void SetadRemCBS(string adRemCBS)
		{
			this.fadRemCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemCBS);
		}

		internal void SetvIBSMono(string vIBSMono)
		{
			this.fvIBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMono);
		}

		internal void SetvCBSMono(string vCBSMono)
		{
			this.fvCBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMono);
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
		public static string ClassName(TMonofasiaGMonoPadrao.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TMonofasiaGMonoPadrao.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TMonofasiaGMonoPadrao.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TMonofasiaGMonoPadrao.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TMonofasiaGMonoPadrao.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TMonofasiaGMonoPadrao.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TMonofasiaGMonoPadrao.MetaClass Self, MemberInfo ACode)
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
