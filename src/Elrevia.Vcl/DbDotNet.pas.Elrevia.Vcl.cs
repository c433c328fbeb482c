/*
 * Defines a detail data link and a 16-bit integer field, each with a nested factory that creates
 * instances. Each class's static constructor makes the Units.Db class constructor run first. Each
 * factory's static constructor stores a new factory instance in a static field of its base
 * factory, then runs its product class's static constructor. The smallint field moves values
 * either as a managed variant or through a small unmanaged buffer, depending on a managed flag.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Design;
using Elrevia.Vcl.Types;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TDetailDataLink : TDataLink
	{
		/// <summary>
		/// Returns null here; DetailDataSet reads through this virtual method, so an override
		/// decides its value.
		/// </summary>
		protected internal virtual TDataSet GetDetailDataSet()
		{
			TDataSet result = null;
			return result;
		}
		
		// Properties

		[System.ComponentModel.Browsable(false)]
		public TDataSet DetailDataSet
		{
			get
			{
				{ TDataSet ret_val = this.GetDetailDataSet(); return ret_val; }
			}
		}
		
		// Unit's Constructor

		#region Unit's Constructor
		
		static TDetailDataLink()
		{
			// Makes the Units.Db static constructor run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.Db).TypeHandle);
		}
		
		#endregion
		
		// Class Constructors

		#region Class Constructors
		
		/// <summary>
		/// TDetailDataLink.Create()
		/// </summary>
		public TDetailDataLink() : base()
		{

		}

		#endregion

		#region Class TDetailDataLink.DetailDataLinkInfo
		
		/// <summary>
		/// TDetailDataLink.DetailDataLinkInfo
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class DetailDataLinkInfo : TDataLink.TDataLinkFactory
		{
			public DetailDataLinkInfo() : base()
			{
				this.FInstanceTypeHandle = typeof(TDetailDataLink).TypeHandle;
				// Chains this factory to the base data link factory as its class parent.
				this.FClassParent = TDataLink.TDataLinkFactory.dataLinkFactory;
			}
			
			static DetailDataLinkInfo()
			{
				// Runs once, on first use of this factory type.
				TDataLink.TDataLinkFactory.gf = new TDetailDataLink.DetailDataLinkInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TDetailDataLink).TypeHandle);
			}
			
			/// <summary>
			/// Declared with new rather than override, so a call through a base-typed factory
			/// reference does not reach this method.
			/// </summary>
			new public virtual object CreateDataLink()
			{
				{ object ret_val = new TDetailDataLink(); return ret_val; }
			}
		}
		
		#endregion
	}

	[TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TSmallintField : TIntegerField
	{
		protected internal override int GetDataSize()
		{
			// Two bytes, matching the Int16 written and read on the unmanaged paths below.
			int result = 2;
			return result;
		}
		
		protected internal override void SetAsInteger(int Value)
		{
			// Explicit bounds apply if either one is nonzero. With both zero, the type range from
			// the constructor is used instead, so 40000 is checked against -32768..32767.
			if ((this.FMinValue != 0) || (this.FMaxValue != 0))
				this.CheckRange(Value, this.FMinValue, this.FMaxValue);
			else
				this.CheckRange(Value, this.FMinRange, this.FMaxRange);
			
			// For a managed data set the value is passed as a variant; otherwise it is copied into
			// a native buffer.
			if (this.DataSet.IsManaged)
				this.SetData((object)(VariantHelper.op_Implicit(Value)), true);
			else
			{
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(2);
				try
				{
					// Only the low two bytes of Value are written.
					System.Runtime.InteropServices.Marshal.WriteInt16(buffer, (short)Value);
					this.SetData(buffer, true);
				}
				finally
				{
					// Freed in finally, so the buffer is released whether SetData returns or
					// throws.
					System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				}
			}
		}
		
		protected internal override bool GetValue(ref int Value)
		{
			bool result;
			// This test reads the field's own IsManaged, while SetAsInteger tests
			// DataSet.IsManaged.
			if (this.IsManaged)
			{
				object vbuffer;
				result = this.GetData(out vbuffer, true);
				// Value stays unchanged when GetData returns false.
				if (result)
					Value = VariantHelper.op_Implicit(vbuffer);
			}
			else
			{
				IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
				try
				{
					result = this.GetData(buffer, true);
					// The stored two-byte value is sign-extended to int.
					if (result)
						Value = (int)System.Runtime.InteropServices.Marshal.ReadInt16(buffer);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		
		// Unit's Constructor
		
		#region Unit's Constructor
		
		static TSmallintField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.Db).TypeHandle);
		}
		
		#endregion
		
		// Class Constructors
		
		#region Class Constructors
		
		/// <summary>
		/// TSmallintField.Create(AOwner)
		/// </summary>
		public TSmallintField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Sets the field type and the Int16 range that SetAsInteger uses when no explicit
			// bounds are set.
			this.SetDataType(TFieldType.ftSmallint);
			this.FMinRange = -32768;
			this.FMaxRange = 32767;
		}
		
		#endregion
		
		#region Class TSmallintField.SmallintFieldInfo
		
		/// <summary>
		/// TSmallintField.SmallintFieldInfo
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SmallintFieldInfo : TIntegerField.IntegerFieldFactory
		{
			public SmallintFieldInfo(): base()
			{
				this.FInstanceTypeHandle = typeof(TSmallintField).TypeHandle;
				this.FClassParent = TIntegerField.IntegerFieldFactory.gi;
			}
			
			static SmallintFieldInfo()
			{
				TIntegerField.IntegerFieldFactory.gh = new TSmallintField.SmallintFieldInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TSmallintField).TypeHandle);
			}
			
			/// <summary>
			/// Builds the field with the given owner.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				{ object ret_val = new TSmallintField(AOwner); return ret_val; }
			}
		}
		
		#endregion
	}
}
