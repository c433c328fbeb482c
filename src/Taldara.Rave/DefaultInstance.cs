using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Delphi.SysUtils;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Controls;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	// unit RPMemo

	internal partial class DefaultInstance
	{
		public String Data;
		public int Pos;

		/// <summary>
		/// Appends the commands to Data as they are, with nothing between them. A null Data is
		/// counted as empty, so the first call works without SetRPTF.
		/// </summary>
		public void AddRPTF(String RPTFStr)
		{
			Data += RPTFStr;
		}

		/// <summary>
		/// Replaces all commands at once. Passing null leaves Data null, which
		/// AddRPTF then treats as empty.
		/// </summary>
		public void SetRPTF(String RPTFStr)
		{
			Data = RPTFStr;
		}

		// TObject members

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			{ return TObjectHelper.ClassType(this); }
		}

		/// <summary>
		/// The class-level helpers receive the class as Self through its factory, not an instance.
		/// </summary>
		[TMethod(MethodKind.mkClassProcedure)]
		public static String ClassName(DefaultInstanceFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		public static bool ClassNameIs(DefaultInstanceFactory Self, [In()] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(DefaultInstanceFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		public static Type ClassInfo(DefaultInstanceFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		public static bool InheritsFrom(DefaultInstanceFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		public static System.Reflection.MemberInfo MethodAddress(DefaultInstanceFactory Self, [In()] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(MethodKind.mkClassProcedure)]
		public static String MethodName(DefaultInstanceFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref so the handler can replace it.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	// end.
} // namespace Taldara.Rave
