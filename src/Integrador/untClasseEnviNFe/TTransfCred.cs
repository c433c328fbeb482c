using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
	[TUnitName("untClasseEnviNFe")]
	[XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[Serializable]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	public partial class TTransfCred
	{
		public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TTransfCred).TypeHandle) { } }
		internal string fvIBS;

		internal string fvCBS;

		[Browsable(false)]
		public string vIBS
		{
			get
			{
				string result = this.fvIBS;
				return result;
			}
			set
			{
				this.SetvIBS(value);
			}
		}

		[Browsable(false)]
		public string vCBS
		{
			get
			{
				string result = this.fvCBS;
				return result;
			}
			set
			{
				this.SetvCBS(value);
			}
		}

		internal void SetvIBS(string vIBS)
		{
			this.fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
		}

		internal void SetvCBS(string vCBS)
		{
			this.fvCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBS);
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
		public static string ClassName(TTransfCred.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TTransfCred.MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TTransfCred.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TTransfCred.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TTransfCred.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TTransfCred.MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TTransfCred.MetaClass Self, MemberInfo ACode)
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
