/*
 * Maps an anonymous XML element whose content is one choice child, named after whichever of four
 * ICMS classes is stored in Item. A caller creates one of those classes, fills it and assigns it
 * to Item. The setter stores it in fitem, and the serializer reads it back to choose the tag and
 * write the child. When reading XML, the tag decides which class the serializer creates and places
 * in Item. The nested ks class and the helpers follow the sibling types and forward to
 * TObjectHelper.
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
	public partial class envCFeCFeInfCFeDetImpostoICMS
	{
		/// <summary>
		/// ks passes this class's type handle to the TClass base, and a ks is what the static
		/// helpers below receive as Self.
		/// </summary>
		public class ks : Elrevia.Delphi.TClass { public ks() : base(typeof(envCFeCFeInfCFeDetImpostoICMS).TypeHandle) { } }
		/// <summary>
		/// Holds at most one of the four classes listed on Item. A null leaves the choice element
		/// out.
		/// </summary>
		internal object fitem;

		/// <summary>
		/// The serializer picks the element name from the runtime type of Item. Any type not listed
		/// here makes serialization throw InvalidOperationException.
		/// </summary>
		[Browsable(false), XmlElement("ICMSSN102", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN102)), XmlElement("ICMS40", typeof(envCFeCFeInfCFeDetImpostoICMSICMS40)), XmlElement("ICMS00", typeof(envCFeCFeInfCFeDetImpostoICMSICMS00)), XmlElement("ICMSSN900", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN900))]
		public object Item
		{
			// After deserialization this holds an instance of the class that matches the child's
			// tag, so callers must check its type before casting.
			get
			{
				object obj = this.fitem;
				return obj;
			}
			// The setter does no type check, so an unlisted type is stored here without error.
			set
			{
				this.fitem = value;
			}
		}

		/// <summary>
		/// Item starts null, so no choice element is written until one of the four types is
		/// assigned.
		/// </summary>
		public envCFeCFeInfCFeDetImpostoICMS()
		{
		}

		[TMethodAttribute(4u)]
		public static string ClassName(envCFeCFeInfCFeDetImpostoICMS.ks Self)
		{
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(envCFeCFeInfCFeDetImpostoICMS.ks Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoICMS.ks Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(envCFeCFeInfCFeDetImpostoICMS.ks Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoICMS.ks Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoICMS.ks Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoICMS.ks Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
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

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			// ClassType works from the instance itself, while ClassName and the other static
			// helpers need a ks supplied as Self.
			return TObjectHelper.ClassType(this);
		}
	}
}
