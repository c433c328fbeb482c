/*
 * Gives a dataset-typed field that owns a nested dataset. AssignNestedDataSet swaps the nested
 * dataset and keeps the parent's NestedDataSets list in step with it, and GetIsNull reads the
 * nested dataset's state. The nested factory class registers TDataSetField with
 * ObjectFieldClassRef as its parent, so the field framework can build one from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A field whose value is a nested dataset, opened and closed with its parent.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDataSetField : TObjectField
	{
		internal TDataSet FNestedDataSet;
		internal bool FIncludeObjectField;

		public TDataSetField(Component AOwner) : base(AOwner)
		{
			// Fixes the field's type at construction, so every instance reports ftDataSet.
			SetDataType(TFieldType.ftDataSet);
		}

		static TDataSetField()
		{
			// Runs Db's class constructor first, so that unit's static state is ready before any
			// field is used.
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		internal void AssignNestedDataSet(TDataSet Value)
		{
			// The old nested dataset is closed and taken out of the parent's list only when a
			// parent is known; without a parent it is simply replaced.
			if (FNestedDataSet != null && FDataSet != null)
			{
				FNestedDataSet.Close();
				FDataSet.NestedDataSets.Remove(FNestedDataSet);
			}
			if (Value != null && FDataSet != null)
			{
				FDataSet.NestedDataSets.Add(Value);
			}
			FNestedDataSet = Value;
		}

		public TDataSet NestedDataSet
		{
			get { return FNestedDataSet; }
		}

		public bool IncludeObjectField
		{
			get { return FIncludeObjectField; }
			set { FIncludeObjectField = value; }
		}

		/// <summary>
		/// Null when there is no nested dataset, when it is closed, or when it has no records.
		/// </summary>
		protected internal override bool GetIsNull()
		{
			return FNestedDataSet == null || !FNestedDataSet.Active || FNestedDataSet.IsEmpty();
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class DataSetFieldFactory : TObjectField.ObjectFieldFactory
		{
			public static FieldClass DataSetFieldClassRef;

			static DataSetFieldFactory()
			{
				DataSetFieldClassRef = new DataSetFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDataSetField).TypeHandle);
			}

			public DataSetFieldFactory()
			{
				FInstanceTypeHandle = typeof(TDataSetField).TypeHandle;
				// The class parent chains this factory under the object-field factory.
				FClassParent = ObjectFieldClassRef;
			}

			public override object CreateField(Component AOwner)
			{
				return new TDataSetField(AOwner);
			}
		}
	}
}
