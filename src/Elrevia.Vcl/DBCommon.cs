/*
 * Three data field types, 16-bit unsigned integer, boolean and double, move values between a
 * dataset record and .NET types. When the dataset or field reports managed storage, a value goes
 * through GetData/SetData as an object. Otherwise it goes through a fixed-size unmanaged buffer,
 * sized by each type's GetDataSize, which is allocated for the call and freed in a finally block.
 * Writes check the value against the configured bounds before storing it, and the boolean field
 * maps text to values through a two-entry table. Each type has a nested factory that records its
 * type handle and its parent factory and can build new instances from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
	using Elrevia.Delphi;
	[TUnitName("Elrevia.Vcl.Db")]
	public class TWordField : TIntegerField
	{
		/// <summary>
		/// A word value takes 2 bytes, matching the Int16 buffers that SetAsInteger and GetValue
		/// allocate.
		/// </summary>
		protected internal override int GetDataSize()
		{
			int result;
			result = 2;
			return result;
		}

		/// <summary>
		/// If either MinValue or MaxValue is non-zero, those bounds are used; if both are 0, the
		/// type's own 0..65535 range from the constructor applies. For example, with both left at
		/// 0, writing 70000 is passed to CheckRange against 0..65535. The range check runs before
		/// any buffer is allocated.
		/// </summary>
		protected internal override void SetAsInteger(int Value)
		{
			if (FMinValue != 0 || FMaxValue != 0) {
				CheckRange(Value, FMinValue, FMaxValue);
			}
			else {
				CheckRange(Value, FMinRange, FMaxRange);
			}
			if (DataSet.IsManaged) {
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else {
				IntPtr integerPtr;
				integerPtr = Marshal.AllocHGlobal(2);
				try {
					// The value is stored as its low 16 bits: 65535 becomes (short)-1, whose bit
					// pattern is 0xFFFF.
					Marshal.WriteInt16(integerPtr, (short)Value);
					SetData(integerPtr, true);
				}
				finally {
					// Freeing in finally means the buffer is released even if SetData throws.
					Marshal.FreeHGlobal(integerPtr);
				}
			}
		}

		/// <summary>
		/// Returns whether GetData found data. Value is assigned only when it did, so on false the
		/// caller's value is left as it was.
		/// </summary>
		protected internal override bool GetValue(ref int Value)
		{
			bool result;
			if (IsManaged) {
				object lResultC;
				result = GetData(out lResultC, true);
				if (result) {
					Value = VariantHelper.op_Implicit(lResultC);
				}
			}
			else {
				IntPtr integerPtr = IntPtr.Zero;
				integerPtr = Marshal.AllocHGlobal(2);
				try {
					result = GetData(integerPtr, true);
					if (result) {
						// The ushort cast reads the stored bits as unsigned, so 0xFFFF comes back
						// as 65535 rather than -1. This round-trips with the short cast in
						// SetAsInteger.
						Value = (ushort)Marshal.ReadInt16(integerPtr);
					}
				}
				finally {
					Marshal.FreeHGlobal(integerPtr);
				}
			}

			return result;
		}

		public TWordField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftWord);
			FMinRange = 0;
			FMaxRange = 65535;
		}

		static TWordField()
		{
			// Forces the Elrevia.Vcl.Db unit's class constructor to run before this class is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Db).TypeHandle);
		}

		#region Type Initialization
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class WordFieldFactory : TIntegerField.IntegerFieldFactory
		{
			static WordFieldFactory()
			{
				gj = new TWordField.WordFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TWordField).TypeHandle);
			}

			/// <summary>
			/// FClassParent links this factory to the integer field's factory instance, making the
			/// factories form the same chain as the field classes.
			/// </summary>
			public WordFieldFactory()
			{
				FInstanceTypeHandle = typeof(TWordField).TypeHandle;
				FClassParent = TIntegerField.IntegerFieldFactory.gi;
			}

			public override object CreateField(Component AOwner)
			{
				object result;
				result = new TWordField(AOwner);
				return result;
			}
		}
		#endregion
	}


	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TBooleanField : TField
	{
		/// <summary>
		/// Slot 0 holds the false text and slot 1 the true text. GetAsString, SetAsString and
		/// GetDefaultWidth all index FTextValues that way.
		/// </summary>
		internal void LoadTextValues()
		{
			FTextValues[0] = global::Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:STextFalse");
			FTextValues[1] = global::Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:STextTrue");
		}

		/// <summary>
		/// Nothing happens unless the helper comparison of the old and new strings is non-zero, so
		/// PropertyChanged is raised only for a different value. When the comparison against "" is
		/// 0, both slots are reloaded from the resource strings. Otherwise the slots are split
		/// around the first ';'.
		/// </summary>
		internal void SetDisplayValues([In] string Value)
		{
			if (global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDisplayValues, Value) != 0) {
				FDisplayValues = Value;
				if (global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0) {
					LoadTextValues();
				}
				else {
					int SepIndex = global::Elrevia.Delphi.Units.System.Pos(";", Value);
					// Pos returned 0, meaning there is no ';', so 256 is used as the separator
					// position. The calls below are therefore given 257 as the start for slot 0
					// and 1..255 for slot 1.
					if (SepIndex == 0) {
						SepIndex = 256;
					}
					FTextValues[0] = global::Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Value, SepIndex + 1, 255);
					FTextValues[1] = global::Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Value, 1, SepIndex - 1);
				}
				PropertyChanged(true);
			}
		}

		/// <summary>
		/// Any non-zero 16-bit value reads as true. With no data in the unmanaged path the result
		/// is false. The managed path converts whatever object GetData produced and does not look
		/// at GetData's return.
		/// </summary>
		protected internal override bool GetAsBoolean()
		{
			bool result;
			if (IsManaged) {
				object ltemp_0Data = false;
				GetData(out ltemp_0Data, true);
				result = VariantHelper.op_Implicit(ltemp_0Data);
			}
			else {
				IntPtr lResult = IntPtr.Zero;
				lResult = Marshal.AllocHGlobal(2);
				try {
					if (GetData(lResult, true)) {
						result = Marshal.ReadInt16(lResult) != 0;
					}
					else {
						result = false;
					}
				}
				finally {
					Marshal.FreeHGlobal(lResult);
				}
			}

			return result;
		}

		protected internal override string GetAsString()
		{
			string result;
			if (IsManaged) {
				object ltemp_1C;
				GetData(out ltemp_1C, true);
				result = VariantHelper.op_Implicit(ltemp_1C);
			}
			else {
				IntPtr lResult = IntPtr.Zero;
				lResult = Marshal.AllocHGlobal(2);
				try {
					if (GetData(lResult, true)) {
						// A non-zero stored value selects slot 1 (true text) and zero selects slot
						// 0 (false text).
						result = FTextValues[Marshal.ReadInt16(lResult) != 0 ? 1 : 0];
					}
					else {
						result = "";
					}
				}
				finally {
					Marshal.FreeHGlobal(lResult);
				}
			}

			return result;
		}

		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result;
			if (IsManaged) {
				GetData(out result, true);
			}
			else {
				IntPtr lResult = IntPtr.Zero;
				lResult = Marshal.AllocHGlobal(2);
				try {
					if (GetData(lResult, true)) {
						result = VariantHelper.op_Implicit(Marshal.ReadInt16(lResult) != 0);
					}
					else {
						// Having no data gives a variant Null instead of false, so callers can
						// tell a missing value from a stored false.
						result = global::Elrevia.Vcl.Units.Variants.Null();
					}
				}
				finally {
					Marshal.FreeHGlobal(lResult);
				}
			}

			return result;
		}

		protected internal override int GetDataSize()
		{
			int result;
			result = 2;
			return result;
		}

		/// <summary>
		/// The default width is the longer of the two texts, with a null entry counted as length 0.
		/// For example, "Yes" and "No" give 3.
		/// </summary>
		protected internal override int GetDefaultWidth()
		{
			int result;
			if ((FTextValues[0]?.Length ?? 0) > (FTextValues[1]?.Length ?? 0)) {
				result = FTextValues[0]?.Length ?? 0;
			}
			else {
				result = FTextValues[1]?.Length ?? 0;
			}

			return result;
		}

		protected internal override void SetAsBoolean(bool Value)
		{
			if (DataSet.IsManaged) {
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else {
				IntPtr lLocalHandle;
				lLocalHandle = Marshal.AllocHGlobal(2);
				try {
					if (Value) {
						// True is always written as 1, although GetAsBoolean accepts any non-zero
						// value as true.
						Marshal.WriteInt16(lLocalHandle, unchecked((short)(1)));
					}
					else {
						Marshal.WriteInt16(lLocalHandle, unchecked((short)(0)));
					}
					SetData(lLocalHandle, true);
				}
				finally {
					Marshal.FreeHGlobal(lLocalHandle);
				}
			}
		}

		/// <summary>
		/// Empty input is resolved by whichever text is itself empty: an empty false text gives
		/// false, otherwise an empty true text gives true, otherwise the field is cleared.
		/// Non-empty input is compared with CompareText against the helper's result for each stored
		/// text and Value's length. The false text is tested first, so input that matches both sets
		/// false.
		/// </summary>
		protected internal override void SetAsString([In] string Value)
		{
			int TextValueLength = Value?.Length ?? 0;
			if (TextValueLength == 0) {
				string temp1 = FTextValues[0];
				if ((temp1?.Length ?? 0) == 0) {
					SetAsBoolean(false);
				}
				else {
					string temp2 = FTextValues[1];
					if ((temp2?.Length ?? 0) == 0) {
						SetAsBoolean(true);
					}
					else {
						Clear();
					}
				}
			}
			else {
				string temp3 = global::Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FTextValues[0], 1, TextValueLength);
				bool TestVal0 = global::Elrevia.Vcl.Units.SysUtils.CompareText(Value, temp3) == 0;
				if (TestVal0) {
					SetAsBoolean(false);
				}
				else {
					string temp4 = global::Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FTextValues[1], 1, TextValueLength);
					bool TestVal1 = global::Elrevia.Vcl.Units.SysUtils.CompareText(Value, temp4) == 0;
					if (TestVal1) {
						SetAsBoolean(true);
					}
					else {
						string temp5 = global::Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidBoolValue");
						object[] lTempA = new object[2];
						lTempA[0] = Value;
						lTempA[1] = DisplayName;
						// The format arguments are the rejected input and the field's DisplayName,
						// in that order.
						global::Elrevia.Vcl.Units.Db.DatabaseErrorFmt(temp5, lTempA, null);
					}
				}
			}
		}

		protected internal override void SetVarValue([In][Variant] object Value)
		{
			SetAsBoolean(VariantHelper.op_Implicit(Value));
		}

		/// <summary>
		/// The array must be allocated before LoadTextValues, which writes into both slots.
		/// </summary>
		public TBooleanField(Component AOwner) : base(AOwner)
		{
			FTextValues = new string[2];
			SetDataType(TFieldType.ftBoolean);
			LoadTextValues();
		}

		[Browsable(false)]
		public bool Value
		{
			get
			{
				bool result;
				result = GetAsBoolean();
				return result;
			}
			set
			{
				SetAsBoolean(value);
			}
		}

		[Browsable(true)]
		public string DisplayValues
		{
			get
			{
				string result;
				result = FDisplayValues;
				return result;
			}
			[param: In]
			set
			{
				SetDisplayValues(value);
			}
		}

		static TBooleanField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Db).TypeHandle);
		}

		#region Type Initialization
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class BooleanFieldFactory : TField.FieldClass
		{
			static BooleanFieldFactory()
			{
				gk = new TBooleanField.BooleanFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBooleanField).TypeHandle);
			}

			public BooleanFieldFactory()
			{
				FInstanceTypeHandle = typeof(TBooleanField).TypeHandle;
				FClassParent = TField.FieldClass.ey;
			}

			public override object CreateField(Component AOwner)
			{
				object result;
				result = new TBooleanField(AOwner);
				return result;
			}
		}
		#endregion
	}


	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TFloatField : TNumericField
	{
		/// <summary>
		/// PropertyChanged(false) is raised only when the flag actually changes.
		/// </summary>
		internal void SetCurrency(bool Value)
		{
			if (FCurrency != Value) {
				FCurrency = Value;
				PropertyChanged(false);
			}
		}

		/// <summary>
		/// Each bound setter recomputes FCheckRange, so setting either bound back to 0 can turn
		/// checking off.
		/// </summary>
		internal void SetMaxValue(double Value)
		{
			FMaxValue = Value;
			UpdateCheckRange();
		}

		internal void SetMinValue(double Value)
		{
			FMinValue = Value;
			UpdateCheckRange();
		}

		/// <summary>
		/// Values are clamped to 2..15 before the comparison, so 1 becomes 2 and 20 becomes 15. A
		/// request that clamps to the current value raises no change.
		/// </summary>
		internal void SetPrecision(int Value)
		{
			if (Value < 2) {
				Value = 2;
			}
			if (Value > 15) {
				Value = 15;
			}
			if (FPrecision != Value) {
				FPrecision = Value;
				PropertyChanged(false);
			}
		}

		/// <summary>
		/// Checking is enabled whenever either bound is non-zero, and both at 0 means no range
		/// check. For example, MinValue 0 and MaxValue 100 turn it on, and SetAsFloat(150) then
		/// reaches RangeError.
		/// </summary>
		internal void UpdateCheckRange()
		{
			FCheckRange = FMinValue != 0 || FMaxValue != 0;
		}

		protected internal override double GetAsFloat()
		{
			double result;
			if (IsManaged) {
				object ltemp_5Data;
				GetData(out ltemp_5Data, true);
				result = VariantHelper.op_Implicit(ltemp_5Data);
			}
			else {
				IntPtr largeIntPtr = IntPtr.Zero;
				largeIntPtr = Marshal.AllocHGlobal(8);
				try {
					if (GetData(largeIntPtr, true)) {
						// The 8 raw bytes are read as an Int64 and reinterpreted bit for bit as a
						// double, mirroring the DoubleToInt64Bits write in SetAsFloat.
						result = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(largeIntPtr));
					}
					else {
						result = 0;
					}
				}
				finally {
					Marshal.FreeHGlobal(largeIntPtr);
				}
			}

			return result;
		}

		protected internal override int GetAsInteger()
		{
			int result;
			// Math.Round defaults to round-half-to-even, so 2.5 gives 2 and 3.5 gives 4. The
			// checked conversion to long throws OverflowException for NaN or values outside the
			// long range.
			result = (int)checked((long)Math.Round(GetAsFloat()));
			return result;
		}

		protected internal override string GetAsString()
		{
			string result;
			if (IsManaged) {
				object ltemp_6Data;
				GetData(out ltemp_6Data, true);
				result = VariantHelper.op_Implicit(ltemp_6Data);
			}
			else {
				IntPtr doublePtr = IntPtr.Zero;
				doublePtr = Marshal.AllocHGlobal(8);
				try {
					if (GetData(doublePtr, true)) {
						double temp5 = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(doublePtr));
						// The value is formatted in general format with 15 significant digits,
						// independent of Precision and the display or edit formats.
						result = global::Elrevia.Vcl.Units.SysUtils.FloatToStrF(temp5, TFloatFormat.ffGeneral, 15, 0);
					}
					else {
						result = "";
					}
				}
				finally {
					Marshal.FreeHGlobal(doublePtr);
				}
			}

			return result;
		}

		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result;
			if (IsManaged) {
				GetData(out result, true);
			}
			else {
				IntPtr largeIntPtr = IntPtr.Zero;
				largeIntPtr = Marshal.AllocHGlobal(8);
				try {
					if (GetData(largeIntPtr, true)) {
						result = VariantHelper.op_Implicit(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(largeIntPtr)));
					}
					else {
						result = global::Elrevia.Vcl.Units.Variants.Null();
					}
				}
				finally {
					Marshal.FreeHGlobal(largeIntPtr);
				}
			}

			return result;
		}

		protected internal override int GetDataSize()
		{
			int result;
			result = 8;
			return result;
		}

		/// <summary>
		/// FDisplayFormat is used for display text, and also for edit text when the EditFormat
		/// check against "" yields 0. Otherwise FEditFormat is used. Precision and the currency
		/// flag are passed with the chosen format to FormatFloatText. Text is set to "" when the
		/// unmanaged read finds no data.
		/// </summary>
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			string lEditVar;
			if (DisplayText || global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EditFormat, "") == 0) {
				lEditVar = FDisplayFormat;
			}
			else {
				lEditVar = FEditFormat;
			}

			if (IsManaged) {
				object ltemp_8Data;
				double ltemp_8LResult = 0;
				GetData(out ltemp_8Data, true);
				ltemp_8LResult = VariantHelper.op_Implicit(ltemp_8Data);
				Text = global::Elrevia.Vcl.Units.Db.FormatFloatText(ltemp_8LResult, lEditVar, FPrecision, FCurrency, DisplayText);
			}
			else {
				IntPtr doublePtr = IntPtr.Zero;
				doublePtr = Marshal.AllocHGlobal(8);
				try {
					if (GetData(doublePtr, true)) {
						double temp7 = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(doublePtr));
						Text = global::Elrevia.Vcl.Units.Db.FormatFloatText(temp7, lEditVar, FPrecision, FCurrency, DisplayText);
					}
					else {
						Text = "";
					}
				}
				finally {
					Marshal.FreeHGlobal(doublePtr);
				}
			}
		}

		protected internal override void SetAsFloat(double Value)
		{
			// The bounds are inclusive: with MinValue 0 and MaxValue 100, both 0 and 100 pass.
			if (FCheckRange) {
				if (Value < FMinValue || Value > FMaxValue) {
					RangeError(Value, FMinValue, FMaxValue);
				}
			}
			if (DataSet.IsManaged) {
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else {
				IntPtr doublePtr;
				doublePtr = Marshal.AllocHGlobal(8);
				try {
					Marshal.WriteInt64(doublePtr, BitConverter.DoubleToInt64Bits(Value));
					SetData(doublePtr, true);
				}
				finally {
					Marshal.FreeHGlobal(doublePtr);
				}
			}
		}

		/// <summary>
		/// Integers are widened to double and go through the same range check and storage as
		/// floats.
		/// </summary>
		protected internal override void SetAsInteger(int Value)
		{
			SetAsFloat(Value);
		}

		/// <summary>
		/// When the helper comparison against "" is 0, the field is cleared instead of storing 0.
		/// Other text is parsed with TryStrToFloat, and a parse failure is reported through
		/// DatabaseErrorFmt with the input and DisplayName.
		/// </summary>
		protected internal override void SetAsString([In] string Value)
		{
			if (global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0) {
				Clear();
			}
			else {
				double TempVal = 0;
				if (!global::Elrevia.Vcl.Units.SysUtils.TryStrToFloat(Value, out TempVal)) {
					string temp8 = global::Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFloatValue");
					object[] lTempA = new object[2];
					lTempA[0] = Value;
					lTempA[1] = DisplayName;
					global::Elrevia.Vcl.Units.Db.DatabaseErrorFmt(temp8, lTempA, null);
				}
				SetAsFloat(TempVal);
			}
		}

		protected internal override void SetVarValue([In][Variant] object Value)
		{
			SetAsFloat(VariantHelper.op_Implicit(Value));
		}

		/// <summary>
		/// A character rejected by the base rule is still accepted if it matches the current
		/// DecimalSeparator, so decimal input can be typed.
		/// </summary>
		public override bool IsValidChar(char InputChar)
		{
			bool result;
			result = base.IsValidChar(InputChar);
			if (!result) {
				result = global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(global::Elrevia.Delphi.Units.System.__n52585a4b315c98648166f32b(InputChar), global::Elrevia.Vcl.Units.SysUtils.DecimalSeparator) == 0;
			}
			return result;
		}

		[Browsable(false)]
		public double Value
		{
			get
			{
				double result;
				result = GetAsFloat();
				return result;
			}
			set
			{
				SetAsFloat(value);
			}
		}

		#region Published Members
		[Browsable(true)][DefaultValue((short)0)]
		public bool currency
		{
			get
			{
				bool result;
				result = FCurrency;
				return result;
			}
			set
			{
				SetCurrency(value);
			}
		}

		[Browsable(true)]
		public double MaxValue
		{
			get
			{
				double result;
				result = FMaxValue;
				return result;
			}
			set
			{
				SetMaxValue(value);
			}
		}

		[Browsable(true)]
		public double MinValue
		{
			get
			{
				double result;
				result = FMinValue;
				return result;
			}
			set
			{
				SetMinValue(value);
			}
		}

		[Browsable(true)][DefaultValue(15)]
		public int Precision
		{
			get
			{
				int result;
				result = FPrecision;
				return result;
			}
			set
			{
				SetPrecision(value);
			}
		}
		#endregion

		static TFloatField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Db).TypeHandle);
		}

		#region Type Initialization
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FloatFieldFactory : TNumericField.NumericFieldFactory
		{
			/// <summary>
			/// The static constructor stores a shared instance in gl and then forces TFloatField's
			/// class constructor, which in turn runs the Db unit's class constructor.
			/// </summary>
			static FloatFieldFactory()
			{
				gl = new TFloatField.FloatFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TFloatField).TypeHandle);
			}

			public FloatFieldFactory()
			{
				FInstanceTypeHandle = typeof(TFloatField).TypeHandle;
				FClassParent = TNumericField.NumericFieldFactory.gc;
			}

			/// <summary>
			/// Each call builds a new TFloatField for the given owner; the shared instance in gl
			/// only serves as the factory.
			/// </summary>
			public override object CreateField(Component AOwner)
			{
				object result;
				result = new TFloatField(AOwner);
				return result;
			}
		}
		#endregion

	}
}
