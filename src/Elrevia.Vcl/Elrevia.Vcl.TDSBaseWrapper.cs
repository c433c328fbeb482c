/*
 * Holds an IDSBase reference in a class instance, so the interface can be stored and passed as an
 * ordinary object. Its free, type-query, field-lookup and dispatch members all delegate to
 * TObjectHelper; the static ones receive a DSBaseWrapperFactory class reference as Self. Running
 * DBClient's type initializer in the static constructor ensures that unit is set up before the
 * wrapper is used.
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
	public partial class TDSBaseWrapper
	{
		/// <summary>
		/// The wrapper's only state; every copy of a TDSBaseWrapper reference shares this one
		/// field.
		/// </summary>
		internal IDSBase FDSBase;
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
		public static string ClassName( DSBaseWrapperFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs( DSBaseWrapperFactory Self,  [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassFactory))]
		public static  DelphiClassFactory ClassParent( DSBaseWrapperFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo( DSBaseWrapperFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom( DSBaseWrapperFactory Self,  DelphiClassFactory AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress( DSBaseWrapperFactory Self,  [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName( DSBaseWrapperFactory Self,  System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Looks up a field of this instance by name through TObjectHelper and returns the result
		/// typed as object.
		/// </summary>
		public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TDSBaseWrapper()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
