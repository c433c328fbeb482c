using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The data link of a TCustomDBGrid: it passes the dataset's events on to the grid and maps the grid's
	/// columns to the dataset's fields (a column whose field is missing maps to -1 when the map is sparse).
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBGrids")]
	public class TGridDataLink : TDataLink
	{
		internal TCustomDBGrid FGrid;
		internal int FFieldCount;
		internal int[] FFieldMap = new int[0];
		internal bool FModified;
		internal bool FInUpdateData;
		internal bool FSparseMap;

		public TGridDataLink(TCustomDBGrid AGrid)
		{
			FGrid = AGrid;
			VisualControl = true;
		}

		public bool DefaultFields
		{
			get { return DataSet != null && DataSet.DefaultFields; }
		}

		public int FieldCount
		{
			get { return FFieldCount; }
		}

		public TField get_Fields(int I)
		{
			if (I >= 0 && I < FFieldCount && FFieldMap[I] >= 0)
				return DataSet.FieldList.get_Objects(FFieldMap[I]) as TField;
			return null;
		}

		public bool SparseMap
		{
			get { return FSparseMap; }
			set { FSparseMap = value; }
		}

		/// <summary>Maps the next column to FieldName; an unknown name raises unless the map is sparse.</summary>
		public bool AddMapping(string FieldName)
		{
			TField Field = FSparseMap ? DataSet.FindField(FieldName) : DataSet.FieldByName(FieldName);
			if (FFieldCount == FFieldMap.Length)
				Array.Resize(ref FFieldMap, FFieldMap.Length == 0 ? 8 : FFieldMap.Length * 2);
			if (Field != null)
			{
				FFieldMap[FFieldCount] = DataSet.FieldList.IndexOfObject(Field);
				TComponentHelper.FreeNotification(Field, FGrid);
			}
			else
				FFieldMap[FFieldCount] = -1;
			FFieldCount++;
			return true;
		}

		public void ClearMapping()
		{
			FFieldMap = new int[0];
			FFieldCount = 0;
		}

		public int GetMappedIndex(int ColIndex)
		{
			return ColIndex >= 0 && ColIndex < FFieldCount ? FFieldMap[ColIndex] : -1;
		}

		public void Modified()
		{
			FModified = true;
		}

		/// <summary>Drops the grid's unsaved edit, or cancels the dataset when there is none.</summary>
		public void Reset()
		{
			if (FModified)
				RecordChanged(null);
			else
				DataSet.Cancel();
		}

		protected internal override void ActiveChanged()
		{
			FGrid.LinkActive(Active);
			FModified = false;
		}

		protected internal override void DataSetChanged()
		{
			FGrid.DataChanged();
			FModified = false;
		}

		protected internal override void DataSetScrolled(int Distance)
		{
			FGrid.Scroll(Distance);
		}

		protected internal override void EditingChanged()
		{
			FGrid.EditingChanged();
		}

		protected internal override void FocusControl(TField Field)
		{
			if (Field != null)
			{
				FGrid.SelectedField = Field;
				if (FGrid.SelectedField == Field && FGrid.AcquireFocus())
					FGrid.ShowEditor();
			}
		}

		protected internal override void LayoutChanged()
		{
			FGrid.LayoutChanged();
			base.LayoutChanged();
		}

		protected internal override void RecordChanged(TField Field)
		{
			FGrid.RecordChanged(Field);
			FModified = false;
		}

		protected internal override void UpdateData()
		{
			if (FInUpdateData)
				return;
			FInUpdateData = true;
			try
			{
				if (FModified)
					FGrid.UpdateData();
				FModified = false;
			}
			finally
			{
				FInUpdateData = false;
			}
		}
	}
}
