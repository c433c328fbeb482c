/*
 * Wraps a native pointer-sized packet value in a class instance, so it can be stored and passed as
 * an object rather than as a raw nint. Freeing, class queries, field lookup and message dispatch
 * go to TObjectHelper, with static queries taking a DataPacketWrapperFactory class reference as
 * Self; the static constructor first runs DBClient's type initializer.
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
	public partial class TDataPacketWrapper
	{
		/// <summary>
		/// Native-sized integer that the wrapper only stores, giving it no meaning of its own.
		/// </summary>
		internal nint FPacket;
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
		/// Returns the name of the class passed as Self, not of any instance.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName( DataPacketWrapperFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		/// <summary>
		/// Asks TObjectHelper whether the class named by Self has the given name.
		/// </summary>
		[TMethod(4u)]
		public static bool ClassNameIs( DataPacketWrapperFactory Self,  [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassFactory))]
		public static  DelphiClassFactory ClassParent( DataPacketWrapperFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo( DataPacketWrapperFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom( DataPacketWrapperFactory Self,  DelphiClassFactory AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress( DataPacketWrapperFactory Self,  [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName( DataPacketWrapperFactory Self,  System.Reflection.MemberInfo ACode)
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
		static TDataPacketWrapper()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
