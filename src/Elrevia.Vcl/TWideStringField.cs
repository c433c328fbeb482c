/*
 * Holds a string field as two-byte characters followed by a two-byte zero terminator when the
 * dataset is unmanaged, and as a variant object when it is managed. String, variant and Value
 * access all route through GetAsWideString and SetAsWideString. These pick between the object
 * overloads of GetData/SetData and the buffer overloads, with buffers sized (Size + 1) << 1.
 * WideStringFieldInfo creates instances and accepts any non-negative size.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// TWideStringField returns data of type WideString.<br></br><br></br> TWideStringField is the same as a <c><see cref="Elrevia.Vcl.TStringField">TStringField</see></c>, except that TWideStringField holds multi-byte characters instead of single-byte ones. It assumes that each character is represented by 2 bytes in the buffer.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TWideStringField : Elrevia.Vcl.TStringField
	{
		/// <summary>
		/// Copies 16-bit units until it has copied a zero unit, so Source must be zero-terminated
		/// and Dest must have room for the terminator. For example, "hi" plus its terminator copies
		/// 3 units, or 6 bytes.
		/// </summary>
		protected internal override void CopyData(IntPtr Source, IntPtr Dest)
		{
			int i = 0;
			short chVal;
			do
			{
				chVal = Marshal.ReadInt16(Source, 2 * i);
				Marshal.WriteInt16(Dest, 2 * i, chVal);
				i++;
			}
			while (chVal != 0);
		}

		protected internal override string GetAsString()
		{
			string __result = default(string);
			{
				__result = this.GetAsWideString();
			}
			return __result;
		}

		[return: Variant]
		protected internal override Object GetAsVariant()
		{
			object __result = default(object);
			switch (IsManaged)
			{
				case true:
					{
						// The managed path returns whatever object GetData produced, without
						// checking its result.
						GetData(out __result, false);
						break;
					}

				case false:
					{
						// Room for Size two-byte characters plus the terminator, the same amount
						// GetDataSize reports.
						IntPtr pwcBuffer = Marshal.AllocHGlobal((Size + 1) << 1);
						try
						{
							if (GetData(pwcBuffer, false))
							{
								__result = VariantHelper.op_Implicit(Marshal.PtrToStringUni(pwcBuffer));
							}
							 else
							{
								// A field with no data reads as Null here, whereas GetAsWideString
								// returns "".
								__result = Elrevia.Vcl.Units.Variants.Null();
							}
						}
						finally
						{
							Marshal.FreeHGlobal(pwcBuffer);
						}

						break;
					}
			}

			return __result;
		}

		protected internal override int GetDataSize()
		{
			int __result = 0;
			// For example, Size 20 gives (20 + 1) * 2 = 42 bytes.
			__result = (Size + 1) << 1;
			return __result;
		}

		protected internal override void SetAsString([In] string Value)
		{
			this.SetAsWideString(Value);
		}

		protected internal override void SetVarValue([In] [Variant] Object Value)
		{
			this.SetAsWideString(VariantHelper.op_Implicit(Value));
		}

		protected internal string GetAsWideString()
		{
			string __result = default(string);
			switch (IsManaged)
			{
				case true:
					{
						Object v = default(Object);
						// The result of GetData is ignored, so the returned string is whatever v
						// converts to.
						GetData(out v, false);
						__result = VariantHelper.op_Implicit(v);
						return __result;
					}

				case false:
					{
						IntPtr pwcBuffer = Marshal.AllocHGlobal((Size + 1) << 1);
						try
						{
							if (GetData(pwcBuffer, false))
							{
								__result = Marshal.PtrToStringUni(pwcBuffer);
							}
							 else
							{
								__result = "";
							}
						}
						finally
						{
							Marshal.FreeHGlobal(pwcBuffer);
						}

						return __result;
					}
			}

			return __result;
		}

		protected internal void SetAsWideString([In] string Value)
		{
			// This branch is chosen by DataSet.IsManaged, while the getters are chosen by the
			// field's own IsManaged.
			if (this.DataSet.IsManaged)
			{
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			 else
			{
				int n;
				if (Value == null)
				{
					n = 0;
				}
				 else
				{
					n = Value.Length;
				}

				string S;
				byte[] wBytes;
				IntPtr TempPtr;
				if (n > Size)
				{
					// A value longer than Size characters is first passed through
					// __n96faef23f3f411bd0cf79c45 with 1 and Size before conversion.
					S = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Value, 1, Size);
					wBytes = Elrevia.Delphi.Units.System.WideBytesOf(S);
				}
				 else
				{
					wBytes = Elrevia.Delphi.Units.System.WideBytesOf(Value);
				}

				int newLength;
				if (wBytes == null)
				{
					newLength = 0;
				}
				 else
				{
					newLength = wBytes.Length;
				}

				// The byte array is rebuilt two bytes longer, and the extra bytes stay zero as the
				// terminator that PtrToStringUni and CopyData stop on. If WideBytesOf yields null,
				// the buffer holds only those two zero bytes.
				int _tempLength_ = newLength + 2;
				byte[] tempBytes = wBytes;
				int tempLength = _tempLength_;
				if (_tempLength_ < 0)
				{
					tempLength = 0;
				}

				byte[] NewArray = new byte [tempLength];
				byte[] Result = NewArray;
				if (_tempLength_ > 0 && tempBytes != null)
				{
					int n4 = tempBytes.Length;
					int copySize;
					copySize = n4;
					if (n4 > _tempLength_)
					{
						copySize = _tempLength_;
					}

					if (copySize > 0)
					{
						Array.Copy(tempBytes, Result, copySize);
					}
				}

				wBytes = NewArray;
				int length;
				if (wBytes == null)
				{
					length = 0;
				}
				 else
				{
					length = wBytes.Length;
				}

				// The unmanaged copy lives only for the SetData call and is freed afterwards even
				// if SetData throws.
				TempPtr = Marshal.AllocHGlobal(length);
				try
				{
					Marshal.Copy(wBytes, 0, TempPtr, wBytes == null ?0 :wBytes.Length);
					SetData(TempPtr, false);
				}
				finally
				{
					Marshal.FreeHGlobal(TempPtr);
				}
			}
		}

		public TWideStringField(Component AOwner) : base(AOwner)
		{
			SetDataType(Elrevia.Vcl.TFieldType.ftWideString);
		}

		/// <summary>
		/// provides access to the field value using the Value property.<br></br> <br></br> Use this property to get or set the field value.
		/// </summary>
		/// <remarks>
		/// Value is the default property of TWideStringField.
		/// </remarks>
		[Browsable(false)]
		public string Value
		{
			get
			{
				string __result = default(string);
				{
					__result = this.GetAsWideString();
				}
				return __result;
			}

			[param: In]
			set
			{
				this.SetAsWideString(value);
			}
		}

		static TWideStringField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		/// <summary>
		/// TWideStringField field class instantiation
		/// </summary>
		/// <remarks>
		/// WideStringFieldInfo is the field class instantiating class of <c><see cref="Elrevia.Vcl.TWideStringField">TWideStringField</see></c> field class.
		/// </remarks>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class WideStringFieldInfo : Elrevia.Vcl.TStringField.StringFieldFactory
		{
			public WideStringFieldInfo()
			{
				FInstanceTypeHandle = typeof(TWideStringField).TypeHandle;
				FClassParent = Elrevia.Vcl.TStringField.StringFieldFactory.fk;
			}

			static WideStringFieldInfo()
			{
				// Creating the shared instance in gt also runs TWideStringField's class
				// constructor, and through it the Db unit's.
				gt = new Elrevia.Vcl.TWideStringField.WideStringFieldInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TWideStringField).TypeHandle);
			}

			protected internal override void CheckTypeSize(int Value)
			{
				// Only negative sizes are rejected; a size of 0 is accepted and gives a 2-byte
				// buffer that holds just the terminator.
				if (Value < 0)
				{
					Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFieldSize"), null);
				}
			}

			public override Object CreateInstance(Component AOwner)
			{
				object __result;
				__result = new TWideStringField(AOwner);
				return __result;
			}
		}
	}
}
