using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// TLargeintField returns data of type Int64.<br></br><br></br>
	/// </summary>
	/// <remarks>
	/// <b>Using TLargeintField Objects</b><br></br><br></br>
	/// Data for TLargeintField can be retrieved by using the <c><see cref="Elrevia.Vcl.TLargeintField.AsLargeInt">AsLargeInt</see></c> property. Range constraints can be applied using the <c><see cref="Elrevia.Vcl.TLargeintField.MinValue">MinValue</see></c> and <c><see cref="Elrevia.Vcl.TLargeintField.MaxValue">MaxValue</see></c> properties.
	/// <br></br><br></br>
	/// For TLargeintField objects, the <c><see cref="Elrevia.Vcl.TLargeintField.Value">Value</see></c> property is the same as the <c><see cref="Elrevia.Vcl.TLargeintField.AsLargeInt">AsLargeInt</see></c> property.
	/// </remarks>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TLargeintField : Elrevia.Vcl.TNumericField
	{
		internal long FMinValue;
		internal long FMaxValue;

		public TLargeintField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftLargeint);
		}

		/// <summary>
		/// Both bounds are inclusive. The values are passed to RangeError as double.
		/// </summary>
		internal void CheckRange(long Value, long Min, long Max)
		{
			if (Value < Min || Value > Max)
			{
				RangeError(checked ((double)Value), checked ((double)Min), checked ((double)Max));
			}
		}

		protected internal override double GetAsFloat()
		{
			double __result = 0;
			__result = checked ((double)(this.GetAsLargeint()));
			return __result;
		}

		/// <summary>
		/// The 64-bit value is narrowed with an unchecked cast, so values outside the Int32 range
		/// keep only their low 32 bits: 4294967297 reads as 1.
		/// </summary>
		protected internal override int GetAsInteger()
		{
			int __result = 0;
			long Data = default(long);
			if (GetValue(ref Data))
			{
				__result = (int)Data;
			}
			 else
			{
				__result = 0;
			}

			return __result;
		}

		protected internal long GetAsLargeint()
		{
			long __result = 0L;
			long Data = default(long);
			if (GetValue(ref Data))
			{
				__result = Data;
			}
			 else
				__result = 0L;
			return __result;
		}

		protected internal override string GetAsString()
		{
			string __result = default(string);
			long Data = default(long);
			if (GetValue(ref Data))
			{
				__result = Data.ToString();
			}
			 else
			{
				__result = "";
			}

			return __result;
		}

		[return: Variant]
		protected internal override Object GetAsVariant()
		{
			object __result = default(object);
			// Null is tested first so that a null field gives a Null variant rather than the 0
			// returned by GetAsLargeint.
			if (IsNull)
			{
				__result = Elrevia.Vcl.Units.Variants.Null();
			}
			 else
			{
				__result = VariantHelper.op_Implicit(this.GetAsLargeint());
			}

			return __result;
		}

		/// <summary>
		/// An Int64 takes 8 bytes in the record buffer.
		/// </summary>
		protected internal override int GetDataSize()
		{
			int __result = 8;
			return __result;
		}

		protected internal override int GetDefaultWidth()
		{
			int __result = 0;
			__result = 15;
			return __result;
		}

		/// <summary>
		/// FDisplayFormat is used when DisplayText is set or FEditFormat compares equal to "". If
		/// the chosen format compares equal to "", the value is written with ToString.
		/// </summary>
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			long Val = 0;
			double temp_ = 0;
			if (GetValue(ref Val))
			{
				string S;
				if (DisplayText || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FEditFormat, "") == 0)
				{
					S = FDisplayFormat;
				}
				 else
					S = FEditFormat;
				if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") == 0)
				{
					Text = Val.ToString();
				}
				 else
				{
					// Formatting goes through double, which holds integers exactly only up to
					// 2^53: 9007199254740993 is formatted as 9007199254740992.
					Text = Elrevia.Vcl.Units.SysUtils.FormatFloat(S, temp_ = checked ((double)Val));
				}
			}
			 else
			{
				Text = "";
			}
		}

		/// <summary>
		/// Returns false when GetData reports no value, leaving Value as the caller passed it; this
		/// is why every caller starts from 0.
		/// </summary>
		protected internal bool GetValue(ref long Value)
		{
			bool __result = default(bool);
			switch (IsManaged)
			{
				case true:
					{
						Object V = default(Object);
						__result = GetData(out V, true);
						if (__result)
						{
							Value = VariantHelper.op_Implicit(V);
						}

						break;
					}

				case false:
					{
						// The 8 bytes match GetDataSize.
						IntPtr Buffer = Marshal.AllocHGlobal(8);
						try
						{
							__result = GetData(Buffer, true);
							if (__result)
							{
								Value = Marshal.ReadInt64(Buffer);
							}
						}
						finally
						{
							Marshal.FreeHGlobal(Buffer);
						}

						break;
					}
			}

			return __result;
		}

		/// <summary>
		/// Math.Round uses banker's rounding by default, so 2.5 stores 2 and 3.5 stores 4. The
		/// checked cast throws OverflowException outside the Int64 range.
		/// </summary>
		protected internal override void SetAsFloat(double Value)
		{
			this.SetAsLargeint(checked ((long)System.Math.Round(Value)));
		}

		protected internal override void SetAsInteger(int Value)
		{
			this.SetAsLargeint(Value);
		}

		/// <summary>
		/// The range check applies only when MinValue or MaxValue is nonzero. It runs before
		/// anything is stored, so a rejected value leaves the field unchanged.
		/// </summary>
		protected internal void SetAsLargeint(long Value)
		{
			if (FMinValue != 0L || FMaxValue != 0L)
			{
				CheckRange(Value, FMinValue, FMaxValue);
			}

			if (this.DataSet.IsManaged)
			{
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			 else
			{
				IntPtr Buffer = Marshal.AllocHGlobal(8);
				try
				{
					Marshal.WriteInt64(Buffer, Value);
					SetData(Buffer, true);
				}
				finally
				{
					Marshal.FreeHGlobal(Buffer);
				}
			}
		}

		protected internal override void SetAsString([In] string Value)
		{
			// Text comparing equal to "" clears the field instead of storing zero.
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0)
			{
				Clear();
			}
			 else
				try
				{
					this.SetAsLargeint(Convert.ToInt64(Value));
				}
				catch (System.Exception _dummySystemException0)
				{
					object __tempObject3 = _dummySystemException0 is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_dummySystemException0).WrappedException : _dummySystemException0;
					Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __tempObject3;
					string tempString = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidIntegerValue");
					Elrevia.Vcl.Units.Db.DatabaseErrorFmt(tempString, new Object[] {Value, DisplayName}, null);
					Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
		}

		protected internal override void SetVarValue([In] [Variant] Object Value)
		{
			this.SetAsLargeint(VariantHelper.op_Implicit(Value));
		}

		/// <summary>
		/// The AsLargeInt property provides access to the field value as an Int64 value.
		/// </summary>
		/// <remarks>
		/// Use the AsLargeInt property to get or set the field value as an Int64.
		/// </remarks>
		[Browsable(false)]
		public long AsLargeInt
		{
			get
			{
				long __result = default(long);
				{
					__result = this.GetAsLargeint();
				}
				return __result;
			}

			set
			{
				this.SetAsLargeint(value);
			}
		}

		/// <summary>
		/// For TLargeintField objects, the Value property is the same as the <c><see cref="Elrevia.Vcl.TLargeintField.AsLargeInt">AsLargeInt</see></c> property.
		/// </summary>
		[Browsable(false)]
		public long Value
		{
			get
			{
				long __result = default(long);
				{
					__result = this.GetAsLargeint();
				}
				return __result;
			}

			set
			{
				this.SetAsLargeint(value);
			}
		}

		/// <summary>
		/// MaxValue specifies a user design-time range constraint for values of the field.
		/// </summary>
		/// <remarks>
		/// Use MaxValue to limit the range of values that can be assigned to the TLargeintField object. If the user tries to enter a value larger than MaxValue, the values is rejected and a range check error is generated. The default for both MinValue and MaxValue is zero, meaning MaxValue is disabled and the field has an effective range of plus or minus 2 to the 63rd power.
		/// </remarks>
		[Browsable(true)]
		[DefaultValue(0L)]
		public long MaxValue
		{
			get
			{
				long __result = default(long);
				{
					__result = FMaxValue;
				}
				return __result;
			}

			set
			{
				FMaxValue = value;
			}
		}

		/// <summary>
		/// MinValue specifies a user design-time range constraint for values of the field.
		/// </summary>
		/// <remarks>
		/// Use MinValue to limit the range of values that can be assigned to the TLargeintField object. If the user tries to enter a value smaller than MinValue, the values is rejected and a range check error is generated. The default for both MinValue and MaxValue is zero, meaning MaxValue is disabled and the field has an effective range of plus or minus 2 to the 63rd power.
		/// </remarks>
		[Browsable(true)]
		[DefaultValue(0L)]
		public long MinValue
		{
			get
			{
				long __result = default(long);
				{
					__result = FMinValue;
				}
				return __result;
			}

			set
			{
				FMinValue = value;
			}
		}

		static TLargeintField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		/// <summary>
		/// TLargeintField field class instantiation
		/// </summary>
		/// <remarks>
		/// LargeintFieldInfo is the field class instantiating class of <c><see cref="Elrevia.Vcl.TLargeintField">TLargeintField</see></c> field class.
		/// </remarks>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LargeintFieldInfo : Elrevia.Vcl.TNumericField.NumericFieldFactory
		{
			public LargeintFieldInfo()
			{
				FInstanceTypeHandle = typeof(TLargeintField).TypeHandle;
				FClassParent = Elrevia.Vcl.TNumericField.NumericFieldFactory.gc;
			}

			static LargeintFieldInfo()
			{
				gu = new Elrevia.Vcl.TLargeintField.LargeintFieldInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TLargeintField).TypeHandle);
			}

			public override Object CreateField(Component AOwner)
			{
				object __result;
				__result = new TLargeintField(AOwner);
				return __result;
			}
		}
	}
}
