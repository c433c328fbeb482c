/*
 * Holds a CST code, a vCOFINS value and a choice list of strings for XML serialization. Each Items
 * entry is written under the element name chosen by ItemsElementName at the same index: vBC,
 * pCOFINS, qBCProd or vAliqProd. SetaOcorItems and SetaOcorItemsElementName resize those two
 * parallel arrays, so callers size both with the same count before filling them pair by pair. The
 * static members taking a ko forward class-level queries to TObjectHelper, and the instance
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
	public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr
	{
		/// <summary>
		/// Nested class-reference type whose base is built from this class's type handle; the
		/// static members below take an instance of it as Self.
		/// </summary>
		public class ko : Elrevia.Delphi.TClass { public ko() : base(typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr).TypeHandle) { } }
		internal string fcST;

		/// <summary>
		/// Backing array for Items; its length is set by SetaOcorItems, and each slot pairs with
		/// fitemsElementName at the same index.
		/// </summary>
		internal string[] fitems;

		internal COFINSOutrElementName[] fitemsElementName;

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

		/// <summary>
		/// The choice identifier makes XmlSerializer write Items[i] under the element name that
		/// ItemsElementName[i] selects, so both arrays must stay in step index by index.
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
		/// XmlIgnore keeps this array out of the XML as an element of its own; the serializer reads
		/// it only to pick a name for each Items entry.
		/// </summary>
		[Browsable(false), XmlElement("ItemsElementName"), XmlIgnore]
		public COFINSOutrElementName[] ItemsElementName
		{
			get
			{
				COFINSOutrElementName[] cOFINSOutrElementNames = this.fitemsElementName;
				return cOFINSOutrElementNames;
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
		/// Replaces fitems with a new array of Tam slots, and a negative Tam gives an empty array.
		/// Up to min(old length, Tam) old entries are copied, then the loop sets every slot to
		/// null, so the result holds Tam null entries. For example, Tam = 3 with five old items
		/// copies three and then clears indices 0 to 2.
		/// </summary>
		public void SetaOcorItems(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr owner = this;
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
			// The new array is stored before the loop because the loop writes through the Items
			// getter, which returns fitems.
			owner.fitems = newItems;
			int first = 0;
			// With Tam of 0 or less, last is below 0 and the loop is skipped; otherwise last
			// becomes Tam and the do-while covers indices 0 to Tam - 1.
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
		/// Resizes the element-name array the same way SetaOcorItems resizes fitems, except that
		/// each of the Tam slots ends up as copCOFINS. Call it with the same Tam as SetaOcorItems
		/// so every item has a name.
		/// </summary>
		public void SetaOcorItemsElementName(int Tam)
		{
			envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr owner = this;
			int last;
			COFINSOutrElementName[] oldNames = owner.fitemsElementName;
			COFINSOutrElementName[] newNames = new COFINSOutrElementName[Tam < 0 ? 0 : Tam];
			COFINSOutrElementName[] copyTarget = newNames;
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
					this.ItemsElementName[index] = COFINSOutrElementName.copCOFINS;
					index++;
				}
				while (index != last);
			}
		}

		public envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr()
		{
		}

		/// <summary>
		/// Static members cast the ko argument to __na21253d601aa31a4612b438b, hand it to the
		/// TObjectHelper method of the same name and return its result unchanged.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self)
		{
			return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self)
		{
			return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self)
		{
			return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
		}

		[TMethodAttribute(4u)]
		public static string MethodName(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr.ko Self, __na21253d601aa31a4612b438b AClass)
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
