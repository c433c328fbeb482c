/*
 * Builds a field definition inside its owner collection, setting name, data type, size, required
 * flag and field number between the owner's BeginUpdate and EndUpdate.
 */
using System;

namespace Elrevia.Vcl
{
	/// <summary>The child definitions of an object field definition, and the constructor collections use.</summary>
	public partial class TFieldDef
	{
		internal TFieldDefs FChildDefs;
		protected internal bool Disposed_;

		public TFieldDef(TFieldDefs Owner, string Name, TFieldType DataType, int Size, bool Required, int FieldNo) : base(Owner)
		{
			// The finally block pairs EndUpdate with this call even if assigning Name throws.
			Owner.BeginUpdate();
			try
			{
				this.Name = Name;
				FDataType = DataType;
				FSize = Size;
				// False leaves the existing attributes unchanged rather than clearing faRequired.
				if (Required)
				{
					FAttributes |= TFieldAttributes.faRequired;
				}
				FFieldNo = FieldNo;
			}
			finally
			{
				Owner.EndUpdate();
			}
		}

		public partial class TFieldDefFactory
		{
			public static TFieldDefFactory ff;
		}
	}
}
