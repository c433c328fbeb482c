/*
 * Declares Rave report types and support classes. The two list subclasses ignore the requested
 * class name and always build one fixed item type. TBandDetail and TBandSearchRec add public state
 * fields plus object-model members that forward to TObjectHelper: instance members pass the object
 * itself, and class-level members pass a factory cast to ClassRef. The remaining classes are empty
 * subclasses of TUniqueTypeModifier.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
	/// <summary>
	/// Adds no members, so it differs from its base only as a separate type.
	/// </summary>
	public class EmptyUniqueTypeModifier1 : TUniqueTypeModifier
	{
	}

	/// <summary>
	/// The struct has no instance fields, so this layout fixes each instance at one byte.
	/// </summary>
	[
		StructLayout(LayoutKind.Sequential, Pack=1, Size=1),
	]
	internal struct JustifyTable
	{
		/// <summary>
		/// Static and holds four entries, so valid indexes run from 0 to 3 and any other index
		/// throws IndexOutOfRangeException.
		/// </summary>
		internal static int[] Justify = new int[]{6, 0, 2, 0};
	}

	internal class InternalPersistentList : TRavePersistentList
	{
		/// <summary>
		/// ItemClass and RootOwner are unused, so every item this list creates is a new
		/// TRaveMailMergeItem, whatever class name is requested.
		/// </summary>
		public override MarshalByRefObject CreateItem(string ItemClass, Component RootOwner)
		{
			MarshalByRefObject item = new TRaveMailMergeItem();
			return item;
		}
	}

	[TUnitName("Taldara.Rave.RvCsRpt")]
	public partial class TBandDetail
	{
		public bool PointerDown;
		public int PointerColor;
		public int MasterColor;
		public byte Level;
		public byte MasterLevel;
		public bool IsController;
		public TBandDetail ControllerDetail;

		public void Free()
		{
			// Copies this into an object local and hands it to TObjectHelper, so the helper
			// receives the instance typed only as object.
			object tmpSelf = this;
			TObjectHelper.Free(tmpSelf);
		}

		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			object tmpSelf = this;
			return TObjectHelper.ClassType(tmpSelf);
		}

		/// <summary>
		/// Class-level members take the factory as Self and cast it to ClassRef, so each relies on
		/// that conversion succeeding before the helper runs.
		/// </summary>
		[TMethod(0x4)]
		public static string ClassName(TBandDetail.BandDetailFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TBandDetail.BandDetailFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(TBandDetail.BandDetailFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static Type ClassInfo(TBandDetail.BandDetailFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TBandDetail.BandDetailFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}

		[TMethod(0x4)]
		public static MemberInfo MethodAddress(TBandDetail.BandDetailFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TBandDetail.BandDetailFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}

		/// <summary>
		/// Returns whatever TObjectHelper resolves for the name, with no lookup of its own.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			object tmpSelf = this;
			return TObjectHelper.FieldAddress(tmpSelf, AName);
		}

		/// <summary>
		/// Message is passed by ref, so any replacement the helper makes is visible to the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			object tmpSelf = this;
			TObjectHelper.Dispatch(tmpSelf, ref Message);
		}
	}

	[TUnitName("Taldara.Rave.RvCsRpt")]
	public partial class TBandSearchRec
	{
		public int Index;
		public TBandPrintLoc PrintLoc;
		public TRaveIterateBand ControllerBand;

		/// <summary>
		/// Follows the same forwarding pattern as TBandDetail: instance members pass this, and
		/// static members cast the factory.
		/// </summary>
		public void Free()
		{
			object tmpSelf = this;
			TObjectHelper.Free(tmpSelf);
		}

		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			object tmpSelf = this;
			return TObjectHelper.ClassType(tmpSelf);
		}

		[TMethod(0x4)]
		public static string ClassName(TBandSearchRec.BandSearchRecFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static bool ClassNameIs(TBandSearchRec.BandSearchRecFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}

		[TMethod(0x4)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(TBandSearchRec.BandSearchRecFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static Type ClassInfo(TBandSearchRec.BandSearchRecFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}

		[TMethod(0x4)]
		public static bool InheritsFrom(TBandSearchRec.BandSearchRecFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}

		[TMethod(0x4)]
		public static MemberInfo MethodAddress(TBandSearchRec.BandSearchRecFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}

		[TMethod(0x4)]
		public static string MethodName(TBandSearchRec.BandSearchRecFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			object tmpSelf = this;
			return TObjectHelper.FieldAddress(tmpSelf, AName);
		}

		/// <summary>
		/// Message is passed by ref, so a value the helper writes back replaces the caller's
		/// variable.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			object tmpSelf = this;
			TObjectHelper.Dispatch(tmpSelf, ref Message);
		}
	}

	internal class BandPersistentList : TRavePersistentList
	{
		/// <summary>
		/// Ignores both arguments and always returns a new TRaveDataMirror.
		/// </summary>
		public override MarshalByRefObject CreateItem(string ItemClass, Component RootOwner)
		{
			MarshalByRefObject item = new TRaveDataMirror();
			return item;
		}
	}

	/// <summary>
	/// Like the other empty modifiers, it contributes only a distinct type.
	/// </summary>
	public class EmptyUniqueTypeModifier2 : TUniqueTypeModifier
	{
	}

	public class EmptyUniqueTypeModifier3 : TUniqueTypeModifier
	{
	}

	public class EmptyUniqueTypeModifier4 : TUniqueTypeModifier
	{
	}

	public class EmptyUniqueTypeModifier5 : TUniqueTypeModifier
	{
	}

	public class EmptyUniqueTypeModifier6 : TUniqueTypeModifier
	{
	}
}
