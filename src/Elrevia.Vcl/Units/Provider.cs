/*
 * Static helpers for provider code: reading a named property from an object through TypInfo
 * lookups, turning a TStrings list into a zero-based variant array, and wrapping a dotted name so
 * that each part sits in its own quotes. Option values and two lookup tables are kept here as
 * static fields.
 */
using Elrevia.Vcl.Units;
using System;
using System.Runtime.InteropServices;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	sealed public class Provider
	{
		public static bool InformixLob = false;
		/// <summary>
		/// ResetOption, MetaDataOption, XMLOption and XMLUTF8Option are each a different single bit
		/// (2, 1, 4, 8).
		/// </summary>
		public static readonly int ResetOption = 2;
		public static readonly int MetaDataOption = 1;
		public static readonly int XMLOption = 4;
		public static readonly int XMLUTF8Option = 8;
		internal static readonly int[] PacketTypeMap = new int[]{0, 9, 1, 1, 1, 3, 4, 4, 5, 6, 7, 8, 11, 11, 1, 11, 11, 11, 11, 11, 11, 11, 0, 9, 10, 1, 12, 13, 14, 14, 11, 11, 0, 0, 0, 9, 17, 18, 10, 11, 17, 9};
		internal static readonly string[] ExtraFieldProps = new string[]{"Alignment", "DisplayLabel", "DisplayWidth", "Visible", "EditMask", "DisplayFormat", "EditFormat", "MinValue", "MaxValue", "currency", "DisplayValues"};
		/// <summary>
		/// Finds the property with GetPropInfo first, so a missing property gives null here and an
		/// empty string in GetStringProperty rather than a failed read.
		/// </summary>
		static public object GetObjectProperty(System.MarshalByRefObject Instance, [In] string PropName)
		{
			System.Reflection.MemberInfo Prop = TypInfo.GetPropInfo((object) Instance, ((string) PropName), default(Elrevia.Vcl.TTypeKinds));
			return Prop == null ? null : TypInfo.GetObjectProp((object) Instance, Prop, ((Elrevia.Delphi.DelphiClassFactory) null));
		}
		static public string GetStringProperty(System.MarshalByRefObject Instance, [In] string PropName)
		{
			System.Reflection.MemberInfo Prop = TypInfo.GetPropInfo((object) Instance, ((string) PropName), default(Elrevia.Vcl.TTypeKinds));
			return Prop == null ? ((string) "") : TypInfo.GetStrProp((object) Instance, ((System.Reflection.MemberInfo) Prop));
		}
		[return: Elrevia.Vcl.Variant]
		static public object VarArrayFromStrings(Elrevia.Vcl.TStrings Strings)
		{
			int i;
			object Result = Variants.Null();
			// An empty list yields the Null variant, not an empty array.
			if(Strings.Count > 0)
			{
				// Bounds 0..Count-1, so three strings give a variant array indexed 0 to 2.
				Result = Variants.VarArrayCreate(new int[]{0, (System.Int32) (Strings.Count - ((int) 1))}, 8);
				int Last = (int) (Strings.Count - ((int) 1));
				for(i = 0; i <= Last; i++)
				{
					Elrevia.Vcl.VariantHelper.set_Items(Result, new int[]{ (int) (i) }, (object) Elrevia.Vcl.VariantHelper.op_Implicit(Strings[ (int) (i) ]));
				}
			} // end if

			return Result;
		}
		internal static string QuoteFullName([In] string FullName, [In] string QuoteChar)
		{
			int Index;
			System.Text.StringBuilder Name;
			int Len = FullName == null ? ((int) 0) : FullName.Length;
			int Start;
			string Result;
			// A leading character with code 0 or 1 is dropped, but only when more characters
			// follow it.
			if(Len > ((int) 1) && ((ushort) (FullName[ (int) (0) ])) < ((ushort) (2)))
			{
				Start = 1;
			} // end if
			else
			{
				Start = 0;
			} // end else

			// Capacity (Len+1)*2 leaves room for the quotes that get inserted.
			Name = new System.Text.StringBuilder(FullName, Start, (int) (Len - Start), (int) ((Len + ((int) 1)) << ((int) 1)));
			Name.Insert(0, QuoteChar);
			Name.Append(QuoteChar);
			Index = (int) (Name.Length - ((int) 1));
			if(Index >= ((int) 0))
			{
				// Scans right to left, so inserting at Index+1 and Index never moves a character
				// that is still to be visited. With a double-quote as QuoteChar, a.b becomes
				// "a.b", then "a"."b".
				do
				{
					if(((ushort) (Name[ (int) (Index) ])) == '.')
					{
						Name.Insert((int) (Index + ((int) 1)), QuoteChar);
						Name.Insert(Index, QuoteChar);
					} // end if

					Index = (int) (Index - ((int) 1));
				} while(Index != ((int) - 1));
			} // end if

			Result = Name.ToString();
			return Result;
		}
		public static void EnsureLoaded()
		{
		}
	} // class
}
