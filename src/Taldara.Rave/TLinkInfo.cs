/*
 * Pairs a TDataConnection with a uint thread identifier and an integer use count, all in public
 * fields. No code in this class reads or changes them, so their meaning comes from the code that
 * creates and updates TLinkInfo entries. Free and the class-query members forward to
 * TObjectHelper, the same way as the other classes of this unit.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvDatabase")]
	public partial class TLinkInfo
	{
		/// <summary>
		/// Not owned here: nothing in this class opens, closes or frees the connection.
		/// </summary>
		public TDataConnection Link;
		public uint ThreadID;
		/// <summary>
		/// Starts at 0 as an unassigned int field; only outside code changes it.
		/// </summary>
		public int UseCount;
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public ClassRef ClassType()
		{
			ClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}


		static public string ClassName(LinkInfoFactory Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		static public bool ClassNameIs(LinkInfoFactory Self, string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		static public ClassRef ClassParent(LinkInfoFactory Self)
		{
			ClassRef Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		static public Type ClassInfo(LinkInfoFactory Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		static public bool InheritsFrom(LinkInfoFactory Self, ClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		static public System.Reflection.MemberInfo MethodAddress(LinkInfoFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		static public string MethodName(LinkInfoFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


	}


}
