namespace Elrevia.Vcl
{
	/// <summary>Which delta fields the generated SQL sets and which it tests in its WHERE clause.</summary>
	public partial class TSQLResolver
	{
		internal TStringList FSQL;
		internal TParams FParams;

		/// <summary>Data fields marked pfInUpdate that are writable, not hidden, of a type a statement can set, and given a new value.</summary>
		protected internal bool UseFieldInUpdate(TField Field)
		{
			switch (Field.DataType)
			{
				case TFieldType.ftAutoInc:
				case TFieldType.ftDataSet:
				case TFieldType.ftADT:
				case TFieldType.ftArray:
				case TFieldType.ftReference:
				case TFieldType.ftCursor:
				case TFieldType.ftUnknown:
					return false;
			}
			return (Field.ProviderFlags & TProviderFlags.pfInUpdate) != 0 && !Field.ReadOnly && Field.FieldKind == TFieldKind.fkData &&
				(Field.ProviderFlags & TProviderFlags.pfHidden) == 0 && Field.NewValue != null;
		}

		/// <summary>Non-blob data fields that the update mode puts in the WHERE clause: all pfInWhere fields, the changed ones and the keys, or the keys only.</summary>
		protected internal bool UseFieldInWhere(TField Field, TUpdateMode Mode)
		{
			switch (Field.DataType)
			{
				case TFieldType.ftDataSet:
				case TFieldType.ftADT:
				case TFieldType.ftArray:
				case TFieldType.ftReference:
				case TFieldType.ftCursor:
				case TFieldType.ftUnknown:
					return false;
			}
			if (Field.IsBlob() || Field.FieldKind != TFieldKind.fkData) return false;
			switch (Mode)
			{
				case TUpdateMode.upWhereAll:
					return (Field.ProviderFlags & TProviderFlags.pfInWhere) != 0;
				case TUpdateMode.upWhereChanged:
					return (Field.ProviderFlags & TProviderFlags.pfInWhere) != 0 && Field.NewValue != null || (Field.ProviderFlags & TProviderFlags.pfInKey) != 0;
				default:
					return (Field.ProviderFlags & TProviderFlags.pfInKey) != 0;
			}
		}
	}
}
