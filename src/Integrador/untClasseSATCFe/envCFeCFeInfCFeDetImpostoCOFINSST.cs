/*
 * Holds a vCOFINS value and a choice list of strings for XML serialization, with no CST field.
 * Each Items entry is written under the element name chosen by ItemsElementName at the same index:
 * vBC, pCOFINS, qBCProd or vAliqProd. SetaOcorItems and SetaOcorItemsElementName resize those
 * parallel arrays, so both should be called with the same count before the pairs are filled. The
 * static members taking a kr forward class-level queries to TObjectHelper, and the instance
 * members forward to it with this.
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
	public partial class envCFeCFeInfCFeDetImpostoCOFINSST
	{
		/// <summary>
		/// Nested class-reference type whose base is built from this class's type handle; the
		/// static members below take an instance of it as Self.
		/// </summary>
		public class kr : Elrevia.Delphi.TClass { public kr() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSST).TypeHandle) { } }
		/// <summary>
		/// Backing array for Items; slot i pairs with fitemsElementName[i], which names the XML
		/// element it is written under.
		/// </summary>
		internal string[] fitems;

		internal COFINSSTElementName[] fitemsElementName;

		internal string fvCOFINS;

		/// <summary>
		/// XmlSerializer uses ItemsElementName[i] to choose which of the four element names
		/// Items[i] is written as, so the two arrays must match in length and order.
		/// </summary>
		[Browsable(false), XmlElement("qBCProd", typeof(string)), XmlElement("vAliqProd", typeof(string)), XmlElement("pCOFINS", typeof(string)), XmlChoiceIdentifier("ItemsElementName"), XmlElement("vBC", typeof(string))]
		public string[] Items
		{
			get
			{
				string[] strArray = this.fitems;
				return strArray;
			}
			set
			{
				this.fitems = value;
			}
		}

		/// <summary>
		/// XmlIgnore keeps this array out of the XML as an element of its own; the serializer uses
		/// it only to name the Items entries.
		/// </summary>
		[Browsable(false), XmlElement("ItemsElementName"), XmlIgnore]
		public COFINSSTElementName[] ItemsElementName
		{
			get
			{
				COFINSSTElementName[] cOFINSSTElementNames = this.fitemsElementName;
				return cOFINSSTElementNames;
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
				string str = this.fvCOFINS;
				return str;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}

		/// <summary>
		/// Builds a new fitems of Tam slots, or an empty array for a negative Tam, and copies at
		/// most min(old length, Tam) old entries, then nulls every slot. For example, Tam = 2 with
		/// no previous array skips the copy, and the loop sets indices 0 and 1 to null.
		/// </summary>
		public void SetaOcorItems(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSST owner = this;
			int last;
			string[] oldItems = owner.fitems;
			string[] newItems = new string[Tam < 0 ? 0 : Tam];
			string[] copyTarget = newItems;
			if (Tam > 0 && oldItems != null)
			{
				int count = (int)oldItems.Length;
				if (count > Tam)
				{
					count = Tam;
				}
				if (count > 0)
				{
					Array.Copy(oldItems, copyTarget, count);
				}
			}
			// Assigned before the loop because the loop writes through the Items getter, which
			// must already return the new array.
			owner.fitems = newItems;
			int first = 0;
			// For Tam = -1 the array is empty and last is -2, so the loop is skipped; for a
			// positive Tam, last becomes Tam and indices 0 to Tam - 1 are visited.
			last = Tam - 1;
			int index = first;
			if (last >= index)
			{
				last = last + 1;
				do
				{
					this.Items[index] = null;
					index++;
				}
				while (index != last);
			}
		}

		/// <summary>
		/// Resizes the element-name array the same way SetaOcorItems resizes fitems, but fills
		/// every one of the Tam slots with cspCOFINS; use the same Tam as SetaOcorItems so each
		/// item has a name.
		/// </summary>
		public void SetaOcorItemsElementName(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSST owner = this;
			int last;
			COFINSSTElementName[] oldNames = owner.fitemsElementName;
			COFINSSTElementName[] newNames = new COFINSSTElementName[Tam < 0 ? 0 : Tam];
			COFINSSTElementName[] copyTarget = newNames;
			if (Tam > 0 && oldNames != null)
			{
				int count = (int)oldNames.Length;
				if (count > Tam)
				{
					count = Tam;
				}
				if (count > 0)
				{
					Array.Copy(oldNames, copyTarget, count);
				}
			}
			owner.fitemsElementName = newNames;
			int first = 0;
			last = Tam - 1;
			int index = first;
			if (last >= index)
			{
				last = last + 1;
				do
				{
					this.ItemsElementName[index] = COFINSSTElementName.cspCOFINS;
					index++;
				}
				while (index != last);
			}
		}

		public envCFeCFeInfCFeDetImpostoCOFINSST()
		{
		}

		/// <summary>
		/// Static members cast the kr argument to __na21253d601aa31a4612b438b and return the result
		/// of the TObjectHelper method of the same name.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self)
		{
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSST.kr Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
		}

		/// <summary>
		/// Instance members from here on pass this to the matching TObjectHelper method.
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
