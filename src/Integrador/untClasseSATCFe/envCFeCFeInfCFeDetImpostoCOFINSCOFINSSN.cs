/*
 * Maps one anonymous XML element with a single string child, CST, for XmlSerializer, and adds
 * class-level helpers that forward to TObjectHelper. The value path is short: a caller sets CST,
 * the setter stores it in fcST, and the serializer reads it back through the getter. The nested kq
 * class binds a TClass to this type's handle. The static helpers take a kq as Self, while the
 * instance helpers work on the object itself.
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
	public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN
	{
		/// <summary>
		/// kq hands the type handle of the enclosing class to the TClass base constructor, so a kq
		/// carries this class's type and none of its field values.
		/// </summary>
		public class kq : Elrevia.Delphi.TClass { public kq() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN).TypeHandle) { } }
		/// <summary>
		/// CST is the only field, so this form's element carries just one child.
		/// </summary>
		internal string fcST;

		/// <summary>
		/// A null CST omits the child, which leaves the element empty.
		/// </summary>
		[Browsable(false)]
		public string CST
		{
			get
			{
				string str = this.fcST;
				return str;
			}
			// No check or trimming happens here. An empty string, unlike null, still produces the
			// child element, just with no text.
			set
			{
				this.fcST = value;
			}
		}

		/// <summary>
		/// CST starts null.
		/// </summary>
		public envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN()
		{
		}

		/// <summary>
		/// Static forwarders to TObjectHelper that take Self as a parameter rather than using this.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self)
		{
			// Self is cast explicitly to the helper's parameter type, and TObjectHelper's result
			// comes back unchanged.
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		/// <summary>
		/// The return value is tagged with TAliasTypeAttribute for the same type that Self is cast
		/// to.
		/// </summary>
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		/// <summary>
		/// Only Self needs the cast. AClass already has the helper's type and is forwarded as
		/// given.
		/// </summary>
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN.kq Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
		}

		/// <summary>
		/// Instance helpers pass this straight to TObjectHelper.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so any change TObjectHelper makes to it is seen by the caller.
		/// </summary>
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
