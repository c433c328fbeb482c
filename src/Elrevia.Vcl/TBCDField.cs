/*
 * Exposes a decimal database field whose value is held as a Currency, stored either as a boxed
 * object in managed datasets or as an 8-byte scaled Int64 in an unmanaged buffer. Every typed
 * setter funnels into SetAsCurrency, so the optional Min/Max range check applies whichever form
 * the value arrives in. Every getter reads through GetValue and turns "no data" into an empty
 * string, a null variant, an empty BCD or a zero Currency. The nested factory creates these fields
 * and rejects declared sizes above 32, the same cap SetPrecision clamps to.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Security.Permissions;
using System.ComponentModel;

namespace Elrevia.Vcl
{
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Db")]
	public partial class TBCDField : TNumericField
	{
		
		/// <summary>
		/// Calls PropertyChanged only on a real change, so assigning the current value does no
		/// refresh work.
		/// </summary>
		internal void SetCurrency(System.Boolean Value)
		{
			if (FCurrency != Value)
			{
				FCurrency = Value;
				PropertyChanged(false);
			}
		}
		
		/// <summary>
		/// Any change to either bound recomputes whether range checking is on at all.
		/// </summary>
		internal void SetMaxValue(Currency Value)
		{
			FMaxValue = Value;
			UpdateCheckRange();
		}
		
		internal void SetMinValue(Currency Value)
		{
			FMinValue = Value;
			UpdateCheckRange();
		}
		
		/// <summary>
		/// Precision may only change while the dataset is inactive; out-of-range input is clamped
		/// rather than rejected, e.g. 40 becomes 32 and -3 becomes 0.
		/// </summary>
		internal void SetPrecision(System.Int32 Value)
		{
			if (DataSet != null)
			{
				DataSet.CheckInactive();
			}
			if (Value < 0) Value = 0;
			if (Value > 32) Value = 32;
			if (FPrecision != Value)
			{
				FPrecision = Value;
				PropertyChanged(false);
			}
		}
		
		/// <summary>
		/// Both bounds at zero means "no range", so checking turns off; with MinValue 0 and
		/// MaxValue 100 it is on, and storing 150 raises a range error.
		/// </summary>
		internal void UpdateCheckRange()
		{
			FCheckRange = FMinValue != (Currency)0 || FMaxValue != (Currency)0;
		}
		
		/// <summary>
		/// Copies exactly the 8 bytes of a scaled Currency, matching the buffer size GetValue and
		/// SetAsCurrency use.
		/// </summary>
		protected internal override void CopyData(IntPtr Source, IntPtr Dest)
		{
			Marshal.WriteInt64(Dest, Marshal.ReadInt64(Source));
		}
		
		protected internal override TBcd GetAsBCD()
		{
			Currency c = new Currency();
			TBcd result = new TBcd();
			result.__Initialize__();
			// A field with no data yields an empty BCD rather than zero.
			if (!GetValue(ref c))
			{
				result = TBcd.Empty();
				result.dv();
			}
			else
			{
				result = (TBcd)c; result.dv();
			}
			return result;
		}
		
		protected internal override Currency GetAsCurrency()
		{
			Currency result = new Currency();
			// A missing value reads as zero here, so callers cannot tell null from 0 through
			// AsCurrency.
			if (!GetValue(ref result))
			{
				result = new Currency();
			}
			return result;
		}
		
		protected internal override System.Double GetAsFloat()
		{
			System.Double result = (System.Double)GetAsCurrency();
			return result;
		}
		
		protected internal override System.Int32 GetAsInteger()
		{
			// Goes through Currency.op_Round rather than a plain cast, so the fraction is rounded
			// instead of truncated.
			System.Int32 result = (System.Int32)Currency.op_Round(GetAsCurrency());
			return result;
		}
		
		protected internal override System.String GetAsString()
		{
			System.String result;
			Currency Value = new Currency();
			if (GetValue(ref Value))
			{
				// Always uses general format with no decimals, ignoring DisplayFormat, EditFormat
				// and the currency flag that GetText honours.
				result = Elrevia.Vcl.Units.SysUtils.CurrToStrF(Value, Elrevia.Vcl.TFloatFormat.ffGeneral, 0);
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		[return: Variant]
		protected internal override System.Object GetAsVariant()
		{
			System.Object result;
			Currency Value = new Currency();
			if (GetValue(ref Value))
			{
				result = (System.Object)VariantHelper.op_Implicit(Value);
			}
			else
			{
				result = Elrevia.Vcl.Units.Variants.Null();
			}
			return result;
		}
		
		protected internal override System.Int32 GetDataSize()
		{
			// Fixed size that does not depend on Precision or Size.
			System.Int32 result = 34;
			return result;
		}
		
		protected internal override System.Int32 GetDefaultWidth()
		{
			System.Int32 result;
			if (FPrecision > 0)
			{
				// Leaves one extra column beyond the digits, e.g. Precision 10 gives a default
				// width of 11.
				result = FPrecision + 1;
			}
			else
			{
				result = base.GetDefaultWidth();
			}
			return result;
		}
		
		protected internal override void GetText(ref System.String Text, System.Boolean DisplayText)
		{
			Currency Value = new Currency();
			try
			{
				if (GetValue(ref Value))
				{
					System.String FormatString;
					// Display text uses DisplayFormat; edit text uses EditFormat unless that is
					// empty, in which case it also falls back to DisplayFormat.
					if (DisplayText || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EditFormat, "") == 0)
					{
						FormatString = DisplayFormat;
					}
					else
					{
						FormatString = EditFormat;
					}
					// With no format string at all, currency fields show currency formatting for
					// display and plain fixed-point for editing, both with CurrencyDecimals
					// places; other fields use general format.
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FormatString, "") == 0)
					{
						Elrevia.Vcl.TFloatFormat af;
						System.Int32 i;
						if (FCurrency)
						{
							if (DisplayText)
							{
								af = Elrevia.Vcl.TFloatFormat.ffCurrency;
							}
							else
							{
								af = Elrevia.Vcl.TFloatFormat.ffFixed;
							}
							i = Elrevia.Vcl.Units.SysUtils.CurrencyDecimals;
						}
						else
						{
							af = Elrevia.Vcl.TFloatFormat.ffGeneral;
							i = 0;
						}
						Text = Elrevia.Vcl.Units.SysUtils.CurrToStrF(Value, af, i);
					}
					else
					{
						Text = Elrevia.Vcl.Units.SysUtils.FormatCurr(FormatString, Value);
					}
				}
				else
				{
					Text = "";
				}
			}
			catch (System.Exception E)
			{
				Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
				Text = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SBcdOverflow");
				Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			}
		}
		
		/// <summary>
		/// Returns false when the record has no data, leaving Value untouched, so callers must
		/// pre-initialise it.
		/// </summary>
		protected internal System.Boolean GetValue(ref Currency Value)
		{
			System.Boolean result;
			// Managed datasets hand back a boxed value; unmanaged ones fill a native buffer that
			// holds the scaled Int64 form.
			if (IsManaged)
			{
				Object v;
				result = GetData(out v, true);
				if (result)
				{
					Value = VariantHelper.op_Implicit(v);
				}
			}
			else
			{
				IntPtr P = Marshal.AllocHGlobal(8);
				try
				{
					result = GetData(P, false);
					if (result)
					{
						Value = Currency.FromScaled(Marshal.ReadInt64(P));
					}
				}
				finally
				{
					// The buffer is freed even if GetData throws.
					Marshal.FreeHGlobal(P);
				}
			}
			return result;
		}
		
		protected internal override void SetAsBCD([In] TBcd Value)
		{
			SetAsCurrency((Currency)Value);
		}
		
		protected internal override void SetAsCurrency(Currency Value)
		{
			// The check runs before anything is written, so a rejected value never reaches the
			// record buffer.
			if (FCheckRange)
			{
				if ((Value < FMinValue || Value > FMaxValue))
				{
					RangeError((System.Double)Value, (System.Double)FMinValue, (System.Double)FMaxValue);
				}
			}
			// This branch reads DataSet directly, so the field must be attached to a dataset
			// before any value is set.
			if (DataSet.IsManaged)
			{
				SetData((System.Object)Value, true);
			}
			else
			{
				IntPtr P = Marshal.AllocHGlobal(8);
				try
				{
					// Writes the raw scaled integer, the same layout GetValue decodes with
					// Currency.FromScaled.
					Marshal.WriteInt64(P, Value.Value);
					SetData(P, false);
				}
				finally
				{
					Marshal.FreeHGlobal(P);
				}
			}
		}
		
		protected internal override void SetAsFloat(System.Double Value)
		{
			SetAsCurrency((Currency)Value);
		}
		
		protected internal override void SetAsInteger(System.Int32 Value)
		{
			SetAsCurrency((Currency)Value);
		}
		
		protected internal override void SetAsString([In] System.String Value)
		{
			// Empty input clears the field to null instead of storing zero.
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0)
			{
				Clear();
			}
			else
			{
				Currency c;
				// Unparseable text is reported with the text and the field's DisplayName before
				// any store is attempted.
				if (!Elrevia.Vcl.Units.SysUtils.TryStrToCurr(Value, out c))
				{
					Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFloatValue"), new System.Object[]{(System.Object)Value, (System.Object)DisplayName}, null);
				}
				SetAsCurrency(c);
			}
		}
		
		protected internal override void SetVarValue([In] [Variant] System.Object Value)
		{
			SetAsCurrency(VariantHelper.op_Implicit(Value));
		}
		
		public override System.Boolean IsValidChar(System.Char InputChar)
		{
			// Accepts the decimal separator on top of the characters the base numeric field
			// allows.
			System.Boolean result = base.IsValidChar(InputChar);
			if (!result)
			{
				result = Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n52585a4b315c98648166f32b(InputChar), Elrevia.Vcl.Units.SysUtils.DecimalSeparator) == 0;
			}
			return result;
		}
		
		[Browsable(false)]
		#region Property access methods
		public Currency Value
		{
			get { return GetAsCurrency(); }
			set { SetAsCurrency(value); }
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public System.Boolean currency
		{
			get { return FCurrency; }
			set { SetCurrency(value); }
		}
		
		[Browsable(true)]
		public Currency MaxValue
		{
			get { return FMaxValue; }
			set { SetMaxValue(value); }
		}
		
		[Browsable(true)]
		public Currency MinValue
		{
			get { return FMinValue; }
			set { SetMinValue(value); }
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public System.Int32 Precision
		{
			get { return FPrecision; }
			set { SetPrecision(value); }
		}
		
		[DefaultValue(4)]
		[Browsable(true)]
		public new System.Int32 Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}
		#endregion
		
		/// <summary>
		/// Forces the Db unit's static initialisation to run before this class is used.
		/// </summary>
		static TBCDField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public class BcdFieldFactory : TNumericField.NumericFieldFactory
		{
			public BcdFieldFactory() : base()
			{
				FInstanceTypeHandle = typeof(TBCDField).TypeHandle;
				FClassParent = TNumericField.NumericFieldFactory.gc;
			}
			
			static BcdFieldFactory()
			{
				gb = new BcdFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBCDField).TypeHandle);
			}

			/// <summary>
			/// Sizes above 32 are rejected, matching the largest Precision SetPrecision allows.
			/// </summary>
			protected internal override void CheckTypeSize(System.Int32 Value)
			{
				if (Value > 32)
				{
					Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFieldSize"), null);
				}
			}

			/// <summary>
			/// The new field is owned by AOwner; nothing else is set up here.
			/// </summary>
			public override Object CreateField(Component AOwner)
			{
				Object result = (Object) new TBCDField(AOwner);
				return result;
			}
		}
	}
}
