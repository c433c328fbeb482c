/*
 * Keeps one query or stored-procedure parameter: its name, declared type, direction, size settings
 * and a value held as an object, with DBNull standing for null. The typed As* setters store the
 * value and fix DataType to the matching field type, while the getters convert the stored object
 * and give a default when it is null. GetDataSize and GetData turn the value into a native byte
 * layout chosen by DataType, so the two must agree case by case. AssignField and AssignFieldValue
 * fill the parameter from a field and mark it Bound, while Assign from another parameter copies
 * that parameter's settings and its Bound flag.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A parameter of a query or stored procedure: a named, typed value.</summary>
	public partial class TParam
	{
		internal string FName = "";
		/// <summary>
		/// Starts as DBNull.Value, the form null takes here; SetTyped can still store a C# null,
		/// which IsNull also accepts.
		/// </summary>
		internal object FValue = DBNull.Value;
		internal TFieldType FDataType;
		internal TParamType FParamType;
		internal int FSize;
		internal int FPrecision;
		internal int FNumericScale;
		/// <summary>
		/// Set true by the Value setter, every As* setter and AssignFieldValue; AssignValue copies
		/// it from another parameter, and Clear leaves it unchanged.
		/// </summary>
		internal bool FBound;

		public TParam(TCollection Collection) : base(Collection)
		{
		}

		public TParam(TParams AParams, TParamType AParamType) : base(AParams)
		{
			FParamType = AParamType;
		}

		/// <summary>
		/// A null name is kept as an empty string, so FindParam and GetDisplayName can compare
		/// against "" without null checks.
		/// </summary>
		public string Name { get { return FName; } set { FName = value ?? ""; } }
		public TFieldType DataType { get { return FDataType; } set { FDataType = value; } }
		public TParamType ParamType { get { return FParamType; } set { FParamType = value; } }
		public int Size { get { return FSize; } set { FSize = value; } }
		public int Precision { get { return FPrecision; } set { FPrecision = value; } }
		public int NumericScale { get { return FNumericScale; } set { FNumericScale = value; } }
		public bool Bound { get { return FBound; } set { FBound = value; } }
		public bool IsNull { get { return FValue == null || FValue is DBNull; } }

		protected internal override string GetDisplayName()
		{
			return FName == "" ? base.GetDisplayName() : FName;
		}

		/// <summary>The value; setting it takes the data type from the value when none is set.</summary>
		public object Value
		{
			get { return FValue; }
			set
			{
				// The type is inferred only while it is still ftUnknown and only from a non-null
				// value, so after assigning 5 and then "x" the type stays the one taken from 5.
				if (FDataType == TFieldType.ftUnknown && value != null && !(value is DBNull))
				{
					FDataType = Db.VarTypeToDataType(Variants.VarType(value));
				}
				FValue = value ?? (object)DBNull.Value;
				FBound = true;
			}
		}

		/// <summary>
		/// Shared by every As* setter: the field type the caller names always wins, unlike the
		/// inference in the Value setter.
		/// </summary>
		void SetTyped(TFieldType ADataType, object AValue)
		{
			FDataType = ADataType;
			FValue = AValue;
			FBound = true;
		}

		object Converted(Type T)
		{
			// A null value yields a default T, such as 0 for int and long or false for bool;
			// otherwise VariantHelper.ChangeType converts the stored object.
			return IsNull ? Activator.CreateInstance(T) : VariantHelper.ChangeType(FValue, T);
		}

		public string AsString { get { return IsNull ? "" : Variants.VarToStr(FValue); } set { SetTyped(TFieldType.ftString, value); } }
		public int AsInteger { get { return (int)Converted(typeof(int)); } set { SetTyped(TFieldType.ftInteger, value); } }
		/// <summary>
		/// AsSmallInt and AsWord read exactly like AsInteger; they differ only in the field type
		/// their setters record.
		/// </summary>
		public int AsSmallInt { get { return (int)Converted(typeof(int)); } set { SetTyped(TFieldType.ftSmallint, value); } }
		public int AsWord { get { return (int)Converted(typeof(int)); } set { SetTyped(TFieldType.ftWord, value); } }
		public long AsLargeInt { get { return (long)Converted(typeof(long)); } set { SetTyped(TFieldType.ftLargeint, value); } }
		public double AsFloat { get { return (double)Converted(typeof(double)); } set { SetTyped(TFieldType.ftFloat, value); } }
		public Currency AsCurrency { get { return (Currency)Converted(typeof(Currency)); } set { SetTyped(TFieldType.ftCurrency, value); } }
		public TDateTime AsDateTime { get { return (TDateTime)Converted(typeof(TDateTime)); } set { SetTyped(TFieldType.ftDateTime, value); } }
		/// <summary>
		/// AsDate and AsTime read the same value as AsDateTime; only the recorded field type
		/// differs.
		/// </summary>
		public TDateTime AsDate { get { return AsDateTime; } set { SetTyped(TFieldType.ftDate, value); } }
		public TDateTime AsTime { get { return AsDateTime; } set { SetTyped(TFieldType.ftTime, value); } }
		public bool AsBoolean { get { return (bool)Converted(typeof(bool)); } set { SetTyped(TFieldType.ftBoolean, value); } }
		/// <summary>
		/// TBcd has its own empty value and conversion, so it does not go through Converted.
		/// </summary>
		public TBcd AsFMTBCD { get { return IsNull ? TBcd.Empty() : TBcd.op_Implicit(FValue); } set { SetTyped(TFieldType.ftFMTBcd, value); } }
		public TBcd AsBCD { get { return AsFMTBCD; } set { SetTyped(TFieldType.ftBCD, value); } }
		public string AsMemo { get { return AsString; } set { SetTyped(TFieldType.ftMemo, value); } }

		public void Clear()
		{
			// Only the value is reset; DataType, Bound and the other settings stay, so a cleared
			// parameter still reports its type.
			FValue = DBNull.Value;
		}

		/// <summary>The size in bytes of the value's native form.</summary>
		public int GetDataSize()
		{
			// The sizes follow the byte counts GetData writes for the same type. Strings get one
			// extra byte for the terminating zero, so "abc" gives 4. Byte arrays give their
			// length, and any other value under those types gives 0. Types without a case give 8.
			switch (FDataType)
			{
				case TFieldType.ftString:
				case TFieldType.ftFixedChar:
				case TFieldType.ftMemo:
					return AsString.Length + 1;
				case TFieldType.ftBoolean:
				case TFieldType.ftSmallint:
				case TFieldType.ftWord:
					return 2;
				case TFieldType.ftInteger:
				case TFieldType.ftAutoInc:
					return 4;
				case TFieldType.ftBytes:
				case TFieldType.ftVarBytes:
				case TFieldType.ftBlob:
				case TFieldType.ftGraphic:
					return FValue is byte[] ? ((byte[])FValue).Length : 0;
				default:
					return 8;
			}
		}

		/// <summary>Copies the value's native form to Buffer (GetDataSize bytes).</summary>
		public void GetData(IntPtr Buffer)
		{
			byte[] data;
			switch (FDataType)
			{
				case TFieldType.ftString:
				case TFieldType.ftFixedChar:
				case TFieldType.ftMemo:
					// The bytes come from the system default encoding, with a zero character
					// appended.
					data = System.Text.Encoding.Default.GetBytes(AsString + "\0");
					break;
				case TFieldType.ftBoolean:
				case TFieldType.ftSmallint:
				case TFieldType.ftWord:
					// Booleans are written as a 16-bit 1 or 0; smallint and word values are cut to
					// 16 bits by the cast.
					data = BitConverter.GetBytes((short)(FDataType == TFieldType.ftBoolean ? (AsBoolean ? 1 : 0) : AsInteger));
					break;
				case TFieldType.ftInteger:
				case TFieldType.ftAutoInc:
					data = BitConverter.GetBytes(AsInteger);
					break;
				case TFieldType.ftLargeint:
					data = BitConverter.GetBytes(AsLargeInt);
					break;
				case TFieldType.ftBytes:
				case TFieldType.ftVarBytes:
				case TFieldType.ftBlob:
				case TFieldType.ftGraphic:
					// A value that is not a byte array writes nothing, which matches the size of 0
					// that GetDataSize reports.
					data = FValue as byte[] ?? new byte[0];
					break;
				case TFieldType.ftCurrency:
					// Currency is converted to double and written as 8 bytes.
					data = BitConverter.GetBytes((double)AsCurrency);
					break;
				case TFieldType.ftDate:
				case TFieldType.ftTime:
				case TFieldType.ftDateTime:
					data = BitConverter.GetBytes(AsDateTime.Value);
					break;
				default:
					// Every type without its own case, ftFloat and ftUnknown among them, is
					// written as an 8-byte double through AsFloat.
					data = BitConverter.GetBytes(AsFloat);
					break;
			}
			// Buffer must hold at least data.Length bytes, because Marshal.Copy does not check the
			// size of the destination.
			Marshal.Copy(data, 0, Buffer, data.Length);
		}

		/// <summary>Takes the type, size and the given value of a field (the value may be the field's old value).</summary>
		public void AssignFieldValue(TField Field, object Value)
		{
			if (Field == null) return;
			FDataType = Field.DataType;
			// An existing name is kept; only an empty one takes the field's name.
			if (FName == "") FName = Field.FieldName;
			FSize = Field.Size;
			// A direction that is already set is kept; an unknown one becomes input.
			if (FParamType == TParamType.ptUnknown) FParamType = TParamType.ptInput;
			FValue = Value ?? (object)DBNull.Value;
			FBound = true;
		}

		public void AssignField(TField Field)
		{
			if (Field == null) return;
			FName = Field.FieldName;
			AssignFieldValue(Field, Field.Value);
		}

		public override void Assign(MarshalByRefObject Source)
		{
			TParam src = Source as TParam;
			if (src != null)
			{
				FName = src.FName;
				AssignValue(src);
				FParamType = src.FParamType;
				FSize = src.FSize;
				FPrecision = src.FPrecision;
				FNumericScale = src.FNumericScale;
			}
			else if (Source is TField)
			{
				AssignField((TField)Source);
			}
			else
			{
				base.Assign(Source);
			}
		}

		internal void AssignValue(TParam Source)
		{
			// This copies the value reference itself, so a byte array ends up shared by both
			// parameters.
			FDataType = Source.FDataType;
			FValue = Source.FValue;
			FBound = Source.FBound;
		}

		public partial class TParamFactory
		{
			public static TParamFactory fu;
		}
	}
}
