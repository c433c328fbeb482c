using System;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	public partial class TCustomListConnector
	{
		/// <summary>The list item at Position, read into an object[] of its property values.</summary>
		protected internal override int RowCount()
		{
			return DataObject.Count;
		}

		protected internal override object GetRow(int RecordNumber)
		{
			object[] values = new object[Pdc.Count];
			for (int i = 0; i < Pdc.Count; i++)
			{
				values[i] = Pdc[i].GetValue(DataObject[RecordNumber]);
			}
			return values;
		}

		/// <summary>Writes the staged values of an edited record into its list item.</summary>
		protected internal override void PostFieldBuffer(int Index)
		{
			object[] staged = FRecordCache[Index].FieldBuffer as object[];
			object item = DataObject[FRecordCache[Index].RecordNumber];
			for (int i = 0; i < Pdc.Count; i++)
			{
				if (!Pdc[i].IsReadOnly)
					Pdc[i].SetValue(item, PropertyValue(staged[i], Pdc[i].PropertyType));
			}
			FRecordCache[Index].DataRow = GetRow(FRecordCache[Index].RecordNumber);
		}

		/// <summary>A staged value in the item property's own type (an integer field stages an Int64, for one).</summary>
		internal static object PropertyValue(object Value, Type PropertyType)
		{
			if (Value == null || Value is DBNull || Variants.VarIsNull(Value))
				return null;
			Type type = Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;
			return type.IsInstanceOfType(Value) || !(Value is IConvertible) ? Value : Convert.ChangeType(Value, type);
		}
	}
}
