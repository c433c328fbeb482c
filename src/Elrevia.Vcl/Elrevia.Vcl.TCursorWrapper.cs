/*
 * Holds the IDSCursor a client data set works through in a class instance, so the same cursor can
 * be shared by reference; TAggregate.SetAggHandle hands the data set's wrapper to each new
 * TAggCursor. Object-model services are forwarded to TObjectHelper, the static ones with a
 * CursorWrapperFactory class reference as Self, and the static constructor first runs DBClient's
 * type initializer.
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
	public partial class TCursorWrapper
	{
		/// <summary>
		/// Held by reference, so every TAggCursor sharing this wrapper sees a replaced cursor as
		/// soon as it is assigned here.
		/// </summary>
		internal IDSCursor FCursor;
		internal nint FExprFilter;
		internal nint FFuncFilter;
		public void Free()
		{
		  	TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(DelphiClassFactory))]
		public DelphiClassFactory ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName( CursorWrapperFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs( CursorWrapperFactory Self,  [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassFactory))]
		public static  DelphiClassFactory ClassParent( CursorWrapperFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo( CursorWrapperFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom( CursorWrapperFactory Self,  DelphiClassFactory AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress( CursorWrapperFactory Self,  [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName( CursorWrapperFactory Self,  System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Message is passed by ref, so a handler reached through TObjectHelper can replace it and
		/// the caller sees the new value.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TCursorWrapper()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
