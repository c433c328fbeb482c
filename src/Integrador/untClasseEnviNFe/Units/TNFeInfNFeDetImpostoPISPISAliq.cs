using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Elrevia.Delphi;
using System.Xml.Serialization;
using Elrevia.Delphi.Windows;
using Elrevia.Delphi.Classes;
using Elrevia.Delphi.Graphics;
using Elrevia.Delphi.Controls;
using Elrevia.Delphi.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Delphi.Consts;
using System.Xml;
using System.Xml.Schema;
using untTrataStrings.Units;

namespace untClasseEnviNFe.Units
{
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetImpostoPISPISAliq : Object
	{	
		#region fields

		internal string fcST;
		
		internal string fvBC;
		
		internal string fpPIS;
		
		internal string fvPIS;

		#endregion

		#region implementation

		internal void SetcST(string cST)
		{
			fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetvBC(string vBC)
		{
			fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
		}
		
		internal void SetpPIS(string pPIS)
		{
			fpPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pPIS);
		}
		
		internal void SetvPIS(string vPIS)
		{
			fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
		}
		
		[Browsable(false)]
		public string CST
		{
			get
			{
				string result;
				result = fcST;
				return result;
			}
			set 
			{
				this.SetcST(value);
			}
		}
		
		[Browsable(false)]
		public string vBC
		{
			get
			{
				string result;
				result = fvBC;
				return result;
			}
			set 
			{
				this.SetvBC(value);
			}
		}
		
		[Browsable(false)]
		public string pPIS
		{
			get
			{
				string result;
				result = fpPIS;
				return result;
			}
			set 
			{
				this.SetpPIS(value);
			}
		}
		
		[Browsable(false)]
		public string vPIS
		{
			get
			{
				string result;
				result = fvPIS;
				return result;
			}
			set 
			{
				this.SetvPIS(value);
			}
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
		public static string ClassName(MetaClass Self)
		{
			string result;
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaClass Self)
		{
			TClass result;
			result = TObjectHelper.ClassParent(Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, TClass AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			MemberInfo result;
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		public object FieldAddress([In]string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		#region Nested Types

		[TUnitName("untClasseEnviNFe")]
		public class MetaClass : TClass
		{
		}

		#endregion
	}
}
