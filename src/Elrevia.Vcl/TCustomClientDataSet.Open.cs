namespace Elrevia.Vcl
{
	/// <summary>Opening the cursor, the index descriptor decoding and the read-only reconcile view of a client dataset.</summary>
	public partial class TCustomClientDataSet
	{
		/// <summary>
		/// Opens a cursor on the data (a clone shares its source's), reads the field defs from it,
		/// creates and binds the fields, lays out the record buffers and applies the index, master
		/// range, filters and aggregates set before opening.
		/// </summary>
		protected internal override void InternalOpen()
		{
			DSCursor = CreateDSCursor(FCloneSource != null ? FCloneSource.DSCursor : null);
			DSProps props = default(DSProps);
			props.__Initialize__();
			Check(DSCursor.GetCursorProps(ref props));
			FCanModify = !props.bReadOnly;
			if (IsClone) SetCalcFieldsCallback(true);
			FieldDefs.Updated = false;
			FieldDefs.Update();
			FieldDefList.Update();
			if (DefaultFields) CreateFields();
			BindFields(true);
			if (!IsClone) SetupInternalCalcFields(true);
			CheckFieldProps();
			InitBufferPointers(true);
			AllocKeyBuffers();
			if (!string.IsNullOrEmpty(FIndexName))
			{
				if (FFieldsIndex) SortOnFields(DSCursor, FIndexName, false, false);
				else SwitchToIndex(FIndexName);
			}
			CheckMasterRange();
			if (Filtered) ActivateFilters();
			if (AggregatesActive) ResetAllAggs(true);
			SetNotifyCallback();
			Check(DSCursor.MoveToBOF());
		}

		/// <summary>Makes every field of the dataset the reconcile handler looks at read-only.</summary>
		private static void SetFieldsReadOnly(TDataSet DataSet, TCustomClientDataSet Self)
		{
			for (int i = 0; i < DataSet.FieldCount; i++)
				DataSet.Fields[i].ReadOnly = true;
		}

		/// <summary>
		/// The name, key fields, descending and case-insensitive fields (semicolon lists) and
		/// options of an engine index; a list naming all key fields becomes the index-wide option.
		/// </summary>
		internal void DecodeIndexDesc(DSIDXDesc IndexDesc, ref string Name, ref string Fields, ref string DescFields, ref string CaseInsFields, ref TIndexOptions Options)
		{
			Name = IndexDesc.szName ?? "";
			Fields = "";
			DescFields = "";
			CaseInsFields = "";
			for (int i = 0; i < IndexDesc.iFields; i++)
			{
				string fieldName = FieldDefList.get_Strings(IndexDesc.iKeyFields[i] - 1);
				Fields = Fields.Length == 0 ? fieldName : Fields + ";" + fieldName;
				if (IndexDesc.bDescending[i] != 0)
					DescFields = DescFields.Length == 0 ? fieldName : DescFields + ";" + fieldName;
				if (IndexDesc.bCaseInsensitive[i] != 0)
					CaseInsFields = CaseInsFields.Length == 0 ? fieldName : CaseInsFields + ";" + fieldName;
			}
			Options = 0;
			if (IndexDesc.bUnique) Options |= TIndexOptions.ixUnique;
			if (DescFields.Length > 0 && DescFields == Fields)
			{
				Options |= TIndexOptions.ixDescending;
				DescFields = "";
			}
			if (CaseInsFields.Length > 0 && CaseInsFields == Fields)
			{
				Options |= TIndexOptions.ixCaseInsensitive;
				CaseInsFields = "";
			}
		}
	}
}
