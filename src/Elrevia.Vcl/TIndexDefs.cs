/*
 * Holds a dataset's index definitions as a typed collection over TDefCollection, with lookups that
 * raise database errors when a name or field list has no match. GetIndexForFields first refreshes
 * the list through the dataset's UpdateIndexDefs, then searches it in two passes: first for an
 * exact field-list match, then for an index whose field list begins with the requested one. Add
 * refuses duplicate names before creating the definition.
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
	public class TIndexDefs : TDefCollection
	{
		
		/// <summary>
		/// Gives null rather than throwing when the slot holds something other than a TIndexDef.
		/// </summary>
		internal TIndexDef GetIndexDef(System.Int32 Index)
		{
			object tempObj = base[Index];
			TIndexDef result = (TIndexDef)(tempObj is TIndexDef ? tempObj : null);
			return result;
		}
		
		internal void SetIndexDef(System.Int32 Index, TIndexDef Value)
		{
			base[Index] = Value;
		}
		
		/// <summary>
		/// The dataset is kept in FDataSet so Update and the error messages can refer to it.
		/// </summary>
		public TIndexDefs(TDataSet ADataSet) : base(ADataSet, ADataSet, TIndexDef.IndexDefFactory.fv)
		{
			FDataSet = ADataSet;
		}
		
		public TIndexDef AddIndexDef()
		{
			object tempObj = base.Add();
			TIndexDef result = (TIndexDef)(tempObj is TIndexDef ? tempObj : null);
			return result;
		}
		
		/// <summary>
		/// Raises SIndexNotFound naming the index when no definition matches.
		/// </summary>
		public TIndexDef Find([In] System.String Name)
		{
			object tempObj = base.Find(Name);
			TIndexDef result = (TIndexDef)(tempObj is TIndexDef ? tempObj : null);
			if (result == null)
			{
				Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SIndexNotFound"), new System.Object[]{(System.Object)Name}, DataSet);
			}
			return result;
		}
		
		/// <summary>
		/// Without an attached dataset this does nothing and the list stays as it is.
		/// </summary>
		public void Update()
		{
			if (DataSet != null)
			{
				UpdateDefs(new TDefUpdateMethod(DataSet.UpdateIndexDefs));
			}
		}
		
		/// <summary>
		/// Searches case-sensitive and case-insensitive indexes alike, and raises SNoIndexForFields
		/// instead of returning null.
		/// </summary>
		public TIndexDef FindIndexForFields([In] System.String Fields)
		{
			TIndexDef result = GetIndexForFields(Fields, false);
			if (result == null)
			{
				Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNoIndexForFields"), new System.Object[]{(System.Object)Fields}, DataSet);
			}
			return result;
		}
		
		public TIndexDef GetIndexForFields([In] System.String Fields, System.Boolean CaseInsensitive)
		{
			// Refreshes from the dataset first, so the search sees its current indexes.
			Update();
			System.Boolean acceptExact = true;
			System.Int32 fieldsLength = Fields != null ? Fields.Length : 0;
			while (true)
			{
				System.Int32 lastIndex = Count - 1;
				for (System.Int32 i = 0; i <= lastIndex; i++)
				{
					TIndexDef result = this[i];
					// Descending and expression indexes are never returned; when CaseInsensitive
					// is set, only case-insensitive indexes qualify.
					if ((result.Options & (TIndexOptions.ixDescending | TIndexOptions.ixExpression)) != 0) continue;
					if (CaseInsensitive && ((result.Options & TIndexOptions.ixCaseInsensitive) == 0)) continue;
					if (acceptExact)
					{
						System.String resultFields = result.Fields;
						// CompareText ignores case, so "name;city" matches an index on
						// "Name;City".
						if (Elrevia.Vcl.Units.SysUtils.CompareText(Fields, resultFields) == 0) return result;
					}
					else
					{
						System.String fieldsPart = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(result.Fields, 1, fieldsLength);
						if (Elrevia.Vcl.Units.SysUtils.CompareText(Fields, fieldsPart) == 0)
						{
							System.String resultFields = result.Fields;
							// The prefix must end on a field boundary: asking for "Name" accepts
							// "Name;City" because the next character is ';', but not "NameX".
							if ((resultFields != null ? resultFields.Length : 0) == fieldsLength || result.Fields[fieldsLength] == ';') return result;
						}
					}
				}
				// The prefix pass runs only after the exact pass found nothing, so an exact match
				// always wins over a longer index.
				if (!acceptExact) break;
				acceptExact = false;
			}
			return null;
		}
		
		public void Add([In] System.String Name, [In] System.String Fields, TIndexOptions Options)
		{
			// A name already in the collection is reported as SDuplicateIndexName before anything
			// is added.
			if (IndexOf(Name) >= 0)
			{
				Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SDuplicateIndexName"), new System.Object[]{(System.Object)Name}, DataSet);
			}
			TIndexDef NewIndex = AddIndexDef();
			NewIndex.Name = Name;
			NewIndex.Fields = Fields;
			NewIndex.Options = Options;
		}
		
		public new TIndexDef get_Items(System.Int32 Index)
		{
			return GetIndexDef(Index);
		}

		[Browsable(false)]
		#region Property access methods
		public TIndexDef this[System.Int32 Index]
		{
			get { return GetIndexDef(Index); }
			set { SetIndexDef(Index, value); }
		}
		#endregion
		
		static TIndexDefs()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public class IndexDefsFactory : TDefCollection.DefCollectionFactory
		{
			public IndexDefsFactory() : base()
			{
				FInstanceTypeHandle = typeof(TIndexDefs).TypeHandle;
				FClassParent = TDefCollection.DefCollectionFactory.fd;
			}
			
			static IndexDefsFactory()
			{
				fw = new IndexDefsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TIndexDefs).TypeHandle);
			}

			public virtual Object CreateInstance(TDataSet ADataSet)
			{
				Object result = (Object) new TIndexDefs(ADataSet);
				return result;
			}
		}
	}
}
