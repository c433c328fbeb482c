/*
 * A field that reads and writes its value through its connector dataset's GetFieldData and
 * SetFieldData. SetData keeps the incoming value in FValidateValue while the write runs.
 * ValidateValue runs OnValidate with FValidating set, so GetData returns that pending value
 * instead of asking the dataset.
 */
using System;
using System.ComponentModel;
using System.Data;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public partial class TADONETField : TField
	{
		
		#region Fields

		internal object FValidateValue;
		internal bool FValidating = false;
		
		#endregion
		
		internal void ValidateValue(object Value)
		{
			if (OnValidate != null)
			{
				var OldValue = FValidateValue;
				// A value already stored by SetData wins over the argument. The previous value is
				// put back afterwards so nested calls unwind correctly.
				if ((FValidateValue == null))
				{
					FValidateValue = Value;
				}
				FValidating = true;
				try
				{
					OnValidate(this);
				}
				finally
				{
					FValidating = false;
					FValidateValue = OldValue;
				}
			}
		}

		protected internal override bool GetIsNull()
		{
			object Value = null;
			return !GetData(ref Value);
		}

		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object Value = null;
			if (GetData(ref Value))
			{
				return Value;
			}
			// Absent data becomes a variant null rather than a .NET null.
			return Variants.Null();
		}

		public override void Clear()
		{
			SetData(null);
		}
		public bool GetData(ref object Value)
		{
			bool Result = false;
			// Without a dataset this reports a database error naming the field.
			if ((DataSet == null))
			{
				Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SDataSetMissing"), new [] { (object) DisplayName }, null);
			}
			if (FValidating)
			{
				Value = FValidateValue;
				// A pending null or DBNull counts as no data, so GetIsNull returns true.
				Result = ((Value != null) && !(Value is System.DBNull));
			}
			else
			{
				Result = ((TCustomConnector) DataSet).GetFieldData(this, ref Value);
			}
			return Result;
		}
		public void SetData(object Value)
		{
			if ((DataSet == null))
			{
				Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SDataSetMissing"), new [] { (object) DisplayName }, null);
			}
			FValidateValue = Value;
			try
			{
				((TCustomConnector) DataSet).SetFieldData(this, Value);
			}
			finally
			{
				// Cleared even when SetFieldData throws, so later validation never sees a stale
				// value.
				FValidateValue = null;
			}
		}
		
		#region Constructors and Destructors

		static TADONETField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ADONETDb).TypeHandle);
		}

		public TADONETField(Component AOwner) : base(AOwner)
		{
		}
		#endregion

	}

}
