/*
 * Pairs a native aggregate handle with the cursor wrapper it belongs to, so a TAggregate can keep
 * both through one reference. Instance methods pass themselves to TObjectHelper, and static
 * methods pass an AggCursorFactory class reference as Self. TObjectHelper does the freeing, type
 * queries and message dispatch, and the static constructor first runs DBClient's type initializer.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Unit Elrevia.Vcl.DBClient
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public partial class TAggCursor
	{
		/// <summary>
		/// Set from the owning data set's FDSCursor by TAggregate.SetAggHandle when this object is
		/// created.
		/// </summary>
		internal TCursorWrapper FDSCursor;
		/// <summary>
		/// Zero is treated as no registered aggregate by TAggregate.GetAggHandle and Activate.
		/// </summary>
		internal int FHAggregate;
		public void Free()
		{
		  	TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(DelphiClassFactory))]
		public DelphiClassFactory ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Static methods take the class reference explicitly because a C# static method has no
		/// implicit class argument.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName( AggCursorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs( AggCursorFactory Self,  [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassFactory))]
		public static  DelphiClassFactory ClassParent( AggCursorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo( AggCursorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom( AggCursorFactory Self,  DelphiClassFactory AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress( AggCursorFactory Self,  [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName( AggCursorFactory Self,  System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TAggCursor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
