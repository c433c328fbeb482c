/*
 * Holds four string values for XML serialization: CST, qBCProd, vAliqProd and vCOFINS. Each value
 * has a plain field and property with no conversion or checks, so it is written exactly as set.
 * Every element here has its own property, so, unlike the choice-list classes beside it, no
 * parallel arrays need sizing before use. The static members taking a kp cast it to
 * __na21253d601aa31a4612b438b and forward to TObjectHelper, and the instance members forward to it
 * with this.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
namespace untClasseSATCFe
{
	[Serializable, XmlType(AnonymousType = true), GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseSATCFe"), DesignerCategory("code"), DebuggerStepThrough]
	public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde
	{
		/// <summary>
		/// Nested class-reference type whose base is built from this class's type handle; the
		/// static members take an instance of it as Self.
		/// </summary>
		public class kp : Elrevia.Delphi.TClass { public kp() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde).TypeHandle) { } }
		internal string fcST;

		/// <summary>
		/// Kept as text with no number formatting applied here, so callers supply the value already
		/// in the form the XML should carry.
		/// </summary>
		internal string fqBCProd;

		internal string fvAliqProd;

		internal string fvCOFINS;

		[Browsable(false)]
		public string CST
		{
			get
			{
				string str = this.fcST;
				return str;
			}
			set
			{
				this.fcST = value;
			}
		}

		[Browsable(false)]
		public string qBCProd
		{
			get
			{
				string str = this.fqBCProd;
				return str;
			}
			set
			{
				this.fqBCProd = value;
			}
		}

		[Browsable(false)]
		public string vAliqProd
		{
			get
			{
				string str = this.fvAliqProd;
				return str;
			}
			set
			{
				this.fvAliqProd = value;
			}
		}

		[Browsable(false)]
		public string vCOFINS
		{
			get
			{
				string str = this.fvCOFINS;
				return str;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}

		public envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde()
		{
		}

		/// <summary>
		/// Each static member casts its kp argument to __na21253d601aa31a4612b438b and returns
		/// whatever the TObjectHelper method of the same name gives back.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self)
		{
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde.kp Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
		}

		/// <summary>
		/// Instance members from here on forward to TObjectHelper with this as the object.
		/// </summary>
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

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
	}
}
