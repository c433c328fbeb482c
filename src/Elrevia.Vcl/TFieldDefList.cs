#pragma warning disable 1587
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <remarks>
	/// Summary: TFieldDefList is used by descendants of TDataSet to keep track 
	/// of an internal list of field defs for converting field names to field 
	/// indexes. The array is only updated as needed.
	/// </remarks>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TFieldDefList : TFlatList
	{
		/// <remarks>
		/// Summary: TFieldDef wraps the Objects property, getting a item;
		/// </remarks>
		internal TFieldDef GetFieldDef(int Index) 
		{
			// The list is rebuilt lazily on first access after it or the dataset's FieldDefs went
			// stale, so an index is only meaningful against the rebuilt list.
			if (!Updated) 
			{
				Update();
			}
			return get_Objects(Index) as TFieldDef;
		}

		/// <remarks>
		/// Summary: GetUpdated is overridden to also return True when the 
		/// DataSet's FieldDefs are updated.
		/// </remarks>
		internal protected override bool GetUpdated() 
		{
			// Both flags must hold, so a change to the dataset's FieldDefs forces a rebuild even
			// when this list's own flag is still set.
			return (FUpdated && DataSet.FieldDefs.Updated);
		}

		/// <remarks>
		/// Summary: UpdateList is overridden to build the list from the dataset's 
		/// FieldDefs. Each item's name contains the full field name (e.g. ADT fields) 
		/// associated with the field def.
		/// </remarks>
		internal protected override void UpdateList() 
		{
			// An open dataset may hold field defs that were not yet refreshed, so they are updated
			// before the flat list is built from them.
			if (DataSet.Active)
			{
				DataSet.FieldDefs.Update();
			}
			// Top-level defs start with an empty prefix, so their full names are their plain
			// names.
			Recurse(this, "", DataSet.FieldDefs);
		}

		/// <remarks>
		/// Summary: FieldByName returns the field def with the given full name and
		/// raises an error when it does not exist.
		/// </remarks>
		public TFieldDef FieldByName([System.Runtime.InteropServices.In] string Name)
		{
			return FindItem(Name, true) as TFieldDef;
		}

		/// <remarks>
		/// Summary: Find returns the field def with the given full name, or nil
		/// when it does not exist.
		/// </remarks>
		public TFieldDef Find([System.Runtime.InteropServices.In] string Name)
		{
			return FindItem(Name, false) as TFieldDef;
		}

		public TFieldDef get_FieldDefs(int Index)
		{
			return GetFieldDef(Index);
		}

		[System.ComponentModel.Browsable(false)]
		public TFieldDef this[int Index]
		{
			get
			{
				return GetFieldDef(Index);
			}
		}

		#region Static
		[CLSCompliant(false), ComVisible(false)]
		public class TFieldDefListFactory : TFlatList.TFlatListFactory
		{
			public TFieldDefListFactory()
			{
				FInstanceTypeHandle = typeof(Elrevia.Vcl.TFieldDefList).TypeHandle;
				FClassParent = fm;
			}

			public static readonly TFieldDefListFactory fieldDefListFactory;
			static TFieldDefListFactory()
			{
				fieldDefListFactory = new Elrevia.Vcl.TFieldDefList.TFieldDefListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldDefList).TypeHandle);
			}

			public virtual object CreateInstance(Elrevia.Vcl.TDataSet ADataSet)
			{					  
				return new Elrevia.Vcl.TFieldDefList(ADataSet);
			}
		}
		#endregion  // Static
		
		/// <remarks>
		///     Constructor TFieldDefList.Create
		/// </remarks>
		public TFieldDefList(TDataSet ADataSet) : base(ADataSet)
		{
		}

		/// <summary>
		/// Adds each def under its full name, then walks its children depth-first so every child
		/// follows its parent in the list.
		/// </summary>
		private static void Recurse(TFieldDefList Self, string ParentName, TFieldDefs FieldDefs) 
		{
			int LowerBound;
			int UpperBound;

			LowerBound = 0;
			UpperBound = FieldDefs.Count - 1;

			for (int I = LowerBound; I <= UpperBound; I++)
			{
				TFieldDef FieldDef = FieldDefs[I];
				string Name = ParentName + FieldDef.Name;
				// The parent is added before its children, so its index is always lower than
				// theirs.
				Self.AddObject(Name, FieldDef);
				if (FieldDef.HasChildDefs()) 
				{
					// An array def adds one entry per element, all sharing the single element def
					// ChildDefs[0], so several names map to the same TFieldDef.
					if (FieldDef.DataType == TFieldType.ftArray) 
					{
						TFieldDef ArrayDef = FieldDef.ChildDefs[0];

						// Size is the element count here; with Size 3 and name "A" the entries are
						// "A[0]", "A[1]", "A[2]". Size 0 adds no elements.
						for (int ARecIndex = 0; ARecIndex <= FieldDef.Size - 1; ARecIndex++)
						{
							string AName = Elrevia.Vcl.Units.SysUtils.Format("%s[%d]", new object[] { Name, ARecIndex });
							Self.AddObject(AName, ArrayDef);
							if (ArrayDef.DataType == TFieldType.ftADT) 
							{
								// Each ADT element gets its own prefix, giving names such as
								// "A[1].Street".
								Recurse(Self, AName + ".", ArrayDef.ChildDefs);
							}
						}
					}
					else if ((FieldDef.Attributes & TFieldAttributes.faUnNamed) != 0)
					{
						Recurse(Self, "", FieldDef.ChildDefs);
					}
					else 
					{
						// Same as Name + ".", so a child "City" of "Addr" is listed as
						// "Addr.City".
						Recurse(Self, ParentName + FieldDef.Name + ".", FieldDef.ChildDefs);
					}
				}
			}
		}

		static TFieldDefList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}
	}
}
