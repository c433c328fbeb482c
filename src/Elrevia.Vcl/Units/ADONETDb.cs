/*
 * Static helpers bridging dataset fields and ADO.NET DataTable data. Type mapping runs in both
 * directions, and GenerateColumns uses the field-to-.NET direction to build a DataTable schema
 * from a field list. The name helpers share one escaping convention: a name holding an
 * InvalidCharArray character is wrapped in brackets, with each ']' preceded by a backslash, and
 * the end-of-name search and sort-clause converter read that form back. Field lists separate names
 * with semicolons.
 */
using Elrevia.Vcl;
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
	public sealed class ADONETDb
	{

		/// <summary>
		/// Characters that make a field name need brackets in an expression;
		/// ValidFieldNameForExpression joins all 23 into one delimiter string.
		/// </summary>
		internal static readonly char[] InvalidCharArray;

		static ADONETDb()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ADONETDb).TypeHandle);
			InvalidCharArray = new char[23]{
				'\t',
				'\n',
				'\r',
				'~',
				'(',
				')',
				'#',
				'\\',
				'/',
				'=',
				'>',
				'<',
				'+',
				'-',
				'*',
				'%',
				'&',
				'|',
				'^',
				'\'',
				'"',
				'[',
				']'};
			// Forces the static constructors of the units these helpers call into, so their state
			// exists before InitializeUnit and before any helper runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.FMTBcd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SqlTimSt).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.MaskUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.NetDataConst).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit()
		{
		}

		/// <summary>
		/// Maps a .NET type to a field type in two stages: the TypeCode switch handles primitives,
		/// and any type reporting TypeCode.Object starts as ftVariant and is then refined by exact
		/// type equality. A null type reports TypeCode.Empty and so gives ftUnknown; an enum
		/// reports its underlying code, so an Int32-based enum gives ftInteger.
		/// </summary>
		internal static Elrevia.Vcl.TFieldType SystemTypeToFieldType([In] Type SystemType)
		{
			TFieldType result;
			switch (Type.GetTypeCode(SystemType))
			{
				case TypeCode.Boolean:
					result = TFieldType.ftBoolean;
					break;
				case TypeCode.Byte:
					result = TFieldType.ftSmallint;
					break;
				case TypeCode.Char:
					result = TFieldType.ftSmallint;
					break;
				case TypeCode.DateTime:
					result = TFieldType.ftDateTime;
					break;
				case TypeCode.DBNull:
					result = TFieldType.ftUnknown;
					break;
				case TypeCode.Decimal:
					result = TFieldType.ftBCD;
					break;
				case TypeCode.Double:
					result = TFieldType.ftFloat;
					break;
				case TypeCode.Empty:
					result = TFieldType.ftUnknown;
					break;
				case TypeCode.Int16:
					result = TFieldType.ftSmallint;
					break;
				case TypeCode.Int32:
					result = TFieldType.ftInteger;
					break;
				case TypeCode.Int64:
					result = TFieldType.ftLargeint;
					break;
				case TypeCode.Object:
					result = TFieldType.ftVariant;
					break;
				case TypeCode.SByte:
					result = TFieldType.ftSmallint;
					break;
				case TypeCode.Single:
					result = TFieldType.ftFloat;
					break;
				case TypeCode.String:
					result = TFieldType.ftWideString;
					break;
				case TypeCode.UInt16:
					result = TFieldType.ftWord;
					break;
				case TypeCode.UInt32:
					result = TFieldType.ftBCD;
					break;
				case TypeCode.UInt64:
					result = TFieldType.ftLargeint;
					break;
				default:
					result = TFieldType.ftUnknown;
					break;
			}
			// Equals matches exact types only: typeof(SqlInt32) reports Object, becomes ftVariant,
			// then ftInteger here, while typeof(int?) also reports Object but matches no branch
			// and stays ftVariant.
			if (result == TFieldType.ftVariant)
			{
				if (SystemType.Equals(typeof(byte[])) || SystemType.Equals(typeof(SqlBinary)))
				{
					result = TFieldType.ftBytes;
				}
				else if (SystemType.Equals(typeof(Guid)) || SystemType.Equals(typeof(SqlGuid)))
				{
					result = TFieldType.ftGuid;
				}
				else if (SystemType.Equals(typeof(SqlBoolean)))
				{
					result = TFieldType.ftBoolean;
				}
				else if (SystemType.Equals(typeof(SqlDateTime)))
				{
					result = TFieldType.ftDateTime;
				}
				else if (SystemType.Equals(typeof(SqlDecimal)))
				{
					result = TFieldType.ftBCD;
				}
				else if (SystemType.Equals(typeof(SqlDouble)) || SystemType.Equals(typeof(SqlSingle)))
				{
					result = TFieldType.ftFloat;
				}
				else if (SystemType.Equals(typeof(SqlInt16)) || SystemType.Equals(typeof(SqlByte)))
				{
					result = TFieldType.ftSmallint;
				}
				else if (SystemType.Equals(typeof(SqlInt32)))
				{
					result = TFieldType.ftInteger;
				}
				else if (SystemType.Equals(typeof(SqlInt64)))
				{
					result = TFieldType.ftLargeint;
				}
				else if (SystemType.Equals(typeof(SqlMoney)))
				{
					result = TFieldType.ftCurrency;
				}
				else if (SystemType.Equals(typeof(SqlString)))
				{
					result = TFieldType.ftWideString;
				}
				else if (SystemType.Equals(typeof(TSQLTimeStamp)))
				{
					result = TFieldType.ftTimeStamp;
				}
				else if (SystemType.Equals(typeof(TBcd)))
				{
					result = TFieldType.ftFMTBcd;
				}
				else if (SystemType.Equals(typeof(Elrevia.Delphi.AnsiString)))
				{
					result = TFieldType.ftString;
				}
			}
			return result;
		}

		/// <summary>
		/// Reverse mapping used by GenerateColumns, not an exact inverse: ftAutoInc gives int,
		/// which maps back to ftInteger, and ftFMTBcd gives decimal, which maps back to ftBCD.
		/// Blob-like types and any type without a case become object.
		/// </summary>
		internal static Type FieldTypeToSystemType([In] Elrevia.Vcl.TFieldType FieldType)
		{
			Type result;
			switch (FieldType)
			{
				case TFieldType.ftUnknown:
					result = typeof(global::System.DBNull);
					break;
				case TFieldType.ftString:
				case TFieldType.ftWideString:
					result = typeof(string);
					break;
				case TFieldType.ftSmallint:
					result = typeof(short);
					break;
				case TFieldType.ftInteger:
				case TFieldType.ftAutoInc:
					result = typeof(int);
					break;
				case TFieldType.ftWord:
					result = typeof(ushort);
					break;
				case TFieldType.ftBoolean:
					result = typeof(bool);
					break;
				case TFieldType.ftFloat:
					result = typeof(double);
					break;
				case TFieldType.ftCurrency:
				case TFieldType.ftBCD:
					result = typeof(decimal);
					break;
				case TFieldType.ftDate:
					result = typeof(DateTime);
					break;
				case TFieldType.ftTime:
					result = typeof(DateTime);
					break;
				case TFieldType.ftDateTime:
					result = typeof(DateTime);
					break;
				case TFieldType.ftBytes:
					result = typeof(byte[]);
					break;
				case TFieldType.ftVarBytes:
					result = typeof(byte[]);
					break;
				case TFieldType.ftMemo:
					result = typeof(string);
					break;
				case TFieldType.ftBlob:
				case TFieldType.ftGraphic:
				case TFieldType.ftFmtMemo:
				case TFieldType.ftParadoxOle:
				case TFieldType.ftDBaseOle:
				case TFieldType.ftTypedBinary:
				case TFieldType.ftVariant:
					result = typeof(object);
					break;
				case TFieldType.ftFixedChar:
					result = typeof(char[]);
					break;
				case TFieldType.ftLargeint:
					result = typeof(long);
					break;
				case TFieldType.ftGuid:
					result = typeof(Guid);
					break;
				case TFieldType.ftTimeStamp:
					result = typeof(DateTime);
					break;
				case TFieldType.ftFMTBcd:
					result = typeof(decimal);
					break;
				default:
					result = typeof(object);
					break;
			}
			return result;
		}

		/// <summary>
		/// Reads one name from a semicolon-separated list, with Pos as a 1-based cursor that must
		/// be at least 1. It scans to the next ';' or past the end, copies that span, steps over
		/// the ';' and stores the new cursor. For "A;BC" with Pos 1 it returns "A" and sets Pos to
		/// 3; the next call returns "BC" and sets Pos to 5. A null list is never indexed, since its
		/// length counts as 0.
		/// </summary>
		internal static string ExtractFieldName([In] string Fields, ref int Pos)
		{
			int num = Pos;
			while (num <= ((Fields != null) ? Fields.Length : 0) && Fields[num - 1] != ';')
			{
				num++;
			}
			string result = Elrevia.Delphi.Units.System.Copy(Fields, Pos, num - Pos);
			// After the last name there is no ';', so Pos ends at length + 1.
			if (num <= ((Fields != null) ? Fields.Length : 0) && Fields[num - 1] == ';')
			{
				num++;
			}
			Pos = num;
			return result;
		}

		/// <summary>
		/// Returns the name unchanged unless FindDelimiter, given all InvalidCharArray characters,
		/// reports a position above 1; then the name is wrapped in brackets, so "a+b" becomes
		/// "[a+b]".
		/// </summary>
		internal static string ValidFieldNameForExpression([In] string FieldName)
		{
			string result;
			if (Elrevia.Vcl.Units.StrUtils.FindDelimiter(Elrevia.Delphi.Units.System.ArrayToString(Elrevia.Vcl.Units.ADONETDb.InvalidCharArray, 0, 23), FieldName) > 1)
			{
				// Pos is 1-based, so subtracting 1 gives the 0-based index of the first ']', or -1
				// when there is none.
				int num = Elrevia.Delphi.Units.System.Pos("]", FieldName) - 1;
				if (num >= 0)
				{
					int num2 = 0;
					StringBuilder stringBuilder = new StringBuilder(FieldName);
					if (num >= 0)
					{
						do
						{
							// Each insert shifts later characters right, so num2, the count of
							// backslashes already added, offsets indexes taken from the unmodified
							// FieldName; PosEx resumes at num + 2, the 1-based position just after
							// the ']' found. For "a]b+c" a backslash goes in at index 1, no
							// further ']' is found, and the result is "[a\]b+c]".
							stringBuilder.Insert(num + num2, '\\');
							num2++;
							num = Elrevia.Vcl.Units.StrUtils.PosEx("]", FieldName, num + 2) - 1;
						}
						while (num >= 0);
					}
					stringBuilder.Insert(0, '[');
					stringBuilder.Append(']');
					result = stringBuilder.ToString();
				}
				else
				{
					result = Elrevia.Vcl.Units.SysUtils.Format("[%s]", new object[1]
					{
						FieldName
					});
				}
			}
			else
			{
				result = FieldName;
			}
			return result;
		}

		/// <summary>
		/// Adapts a value for storing under ColType. Null becomes the variant Null; a value whose
		/// runtime type already equals ColType passes through unchanged, as does any value whose
		/// FieldType lies outside the converted kinds. Only ftString, field types ordered from
		/// ftDate up to but excluding ftBytes, and those from ftTimeStamp to ftFMTBcd reach the
		/// switch.
		/// </summary>
		internal static object CoerceDataType(object Data, Elrevia.Vcl.TFieldType FieldType, Type ColType)
		{
			TSQLTimeStamp rec = default(TSQLTimeStamp);
			TBcd rec2 = default(TBcd);
			rec2.__Initialize__();
			object result;
			if (Data == null)
			{
				result = Elrevia.Vcl.Units.Variants.Null();
			}
			else if (Data.GetType() == ColType || (FieldType != TFieldType.ftString && (FieldType < TFieldType.ftDate || (FieldType >= TFieldType.ftBytes && (FieldType < TFieldType.ftTimeStamp || FieldType > TFieldType.ftFMTBcd)))))
			{
				result = Data;
			}
			else
			{
				switch (FieldType)
				{
					case TFieldType.ftString:
					{
						// For an AnsiString column the text is narrowed with WideStringToAnsi and
						// wrapped; otherwise 'as string' yields null for any non-string Data,
						// because 'as' does not convert.
						if (ColType == typeof(Elrevia.Delphi.AnsiString))
						{
							Elrevia.Delphi.AnsiString ansiString = default(Elrevia.Delphi.AnsiString);
							ansiString.Data = Elrevia.Delphi.Units.System.WideStringToAnsi(Data as string);
							result = ansiString;
						}
						else
						{
							result = Data as string;
						}
						break;
					}
					case TFieldType.ftDate:
					case TFieldType.ftTime:
					case TFieldType.ftDateTime:
					{
						if (Data is Elrevia.Delphi.TDateTime)
						{
							result = (DateTime)(Elrevia.Delphi.TDateTime)Data;
						}
						else
						{
							result = Data;
						}
						break;
					}
					// Timestamp and FMTBcd share one pattern: keep the value when the column has
					// the native type, otherwise store text, from the record's own ToString for a
					// record and from VarToStr for anything else.
					case TFieldType.ftTimeStamp:
					{
						if (ColType == typeof(TSQLTimeStamp))
						{
							result = Data;
						}
						else if (Data is TSQLTimeStamp)
						{
							rec = (TSQLTimeStamp)Data;
							result = rec.ToString("");
						}
						else
						{
							result = Elrevia.Vcl.Units.Variants.VarToStr(Data);
						}
						break;
					}
					case TFieldType.ftFMTBcd:
					{
						if (ColType == typeof(TBcd))
						{
							result = Data;
						}
						else if (Data is TBcd)
						{
							rec2 = (TBcd)Data;
							rec2.Copy();
							result = rec2.ToString();
						}
						else
						{
							result = Elrevia.Vcl.Units.Variants.VarToStr(Data);
						}
						break;
					}
					default:
					{
						result = Data;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Passes Sender to the handler registered in Classes; when none is registered the call
		/// does nothing.
		/// </summary>
		internal static void ApplicationHandleException(object Sender)
		{
			if (Elrevia.Vcl.Units.Classes.ApplicationHandleException != null)
			{
				Elrevia.Vcl.Units.Classes.ApplicationHandleException.Invoke(Sender);
			}
		}

		/// <summary>
		/// Returns the 1-based position of the ']' that closes an escaped name, searching from
		/// StartAt and skipping any ']' preceded by a backslash. With no closing bracket, or
		/// StartAt past the end, it returns length + 1, and a null S counts as length 0. Example: S
		/// = "[a\]b]", StartAt 2: the ']' at 4 follows a backslash, so the search resumes at 5 and
		/// returns 6.
		/// </summary>
		internal static int EndOfEscapedName(string S, int StartAt)
		{
			int num = checked((S != null) ? S.Length : 0);
			int num2 = StartAt;
			if (num2 <= num)
			{
				while (true)
				{
					num2 = Elrevia.Vcl.Units.StrUtils.PosEx("]", S, num2);
					if (num2 <= 0)
					{
						break;
					}
					// A ']' found exactly at StartAt is accepted without looking at the character
					// before it.
					if (num2 > StartAt && S[num2 - 1 - 1] == '\\')
					{
						num2++;
						if (num2 > num)
						{
							break;
						}
					}
					else
					{
						return num2;
					}
				}
			}
			return num + 1;
		}

		/// <summary>
		/// Turns a sort clause into a semicolon-separated field list. Every " DESC" and " ASC" is
		/// removed first, case-sensitively and wherever it occurs; then, outside brackets, commas
		/// become ';' and spaces are removed, while brackets are stripped and a backslash before
		/// ']' leaves a literal ']'. Example: "[Last Name] DESC, City" becomes "Last Name;City".
		/// </summary>
		internal static string SortToIndexFieldNames(string Value)
		{
			StringBuilder stringBuilder = new StringBuilder(Value);
			stringBuilder.Replace(" DESC", "");
			stringBuilder.Replace(" ASC", "");
			// flag is true between an opening '[' and its closing ']', so commas and spaces inside
			// a bracketed name are kept.
			bool flag = false;
			int num = 0;
			while (num < stringBuilder.Length)
			{
				switch (stringBuilder[num])
				{
					case ',':
					{
						if (!flag)
						{
							stringBuilder.Replace(',', ';', num, 1);
						}
						else
						{
							num++;
						}
						break;
					}
					case ' ':
					{
						if (!flag)
						{
							stringBuilder.Remove(num, 1);
						}
						else
						{
							num++;
						}
						break;
					}
					case '[':
					{
						if (!flag)
						{
							flag = true;
							stringBuilder.Remove(num, 1);
						}
						else
						{
							num++;
						}
						break;
					}
					case '\\':
					{
						// The backslash is removed and num then steps past the ']' it escaped, so
						// that ']' stays in the text and does not end the bracketed name.
						if (num + 1 < stringBuilder.Length && stringBuilder[num + 1] == ']')
						{
							stringBuilder.Remove(num, 1);
						}
						num++;
						break;
					}
					case ']':
					{
						flag = false;
						stringBuilder.Remove(num, 1);
						break;
					}
					default:
					{
						num++;
						break;
					}
				}
			}
			string result = stringBuilder.ToString();
			return result;
		}

		/// <summary>
		/// Adds one DataColumn per field to ADataTable, in field order, typed by
		/// FieldTypeToSystemType. Each column copies ReadOnly, nullability as the opposite of
		/// Required, the caption and, for string columns, Size as MaxLength; ftAutoInc fields
		/// become auto-increment columns counting from 1 by 1. An empty field list adds nothing,
		/// and a FieldName already present in the table makes Columns.Add throw.
		/// </summary>
		internal static void GenerateColumns(DataTable ADataTable, TFields FieldData)
		{
			int num = 0;
			int num2 = checked(FieldData.Count - 1);
			int num3 = num;
			if (num2 >= num3)
			{
				// num2 becomes Count, the exclusive end of the do-while, which only starts after
				// Count - 1 >= 0 has confirmed at least one field.
				num2 = checked(num2 + 1);
				do
				{
					TField tField = FieldData.Fields[num3];
					DataColumn column = new DataColumn(tField.FieldName, Elrevia.Vcl.Units.ADONETDb.FieldTypeToSystemType(tField.DataType));
					ADataTable.Columns.Add(column);
					column.ReadOnly = tField.ReadOnly;
					column.AllowDBNull = !tField.Required;
					column.Caption = tField.DisplayLabel;
					column.ColumnName = tField.FieldName;
					if (column.DataType == typeof(string))
					{
						column.MaxLength = tField.Size;
					}
					if (tField.DataType == TFieldType.ftAutoInc)
					{
						column.AutoIncrement = true;
						column.AutoIncrementSeed = 1L;
						column.AutoIncrementStep = 1L;
					}
					else
					{
						column.AutoIncrement = false;
					}
					if (tField.DefaultExpression != null)
					{
						column.DefaultValue = tField.DefaultExpression;
					}
					num3 = checked(num3 + 1);
				}
				while (num3 != num2);
			}
		}
	}
}
