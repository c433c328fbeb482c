/*
 * Holds a dataset's field definitions, or the child definitions owned by one definition, in a
 * collection whose items come from the TFieldDef factory. A nested collection finds its dataset by
 * walking up from its owning definition. Update asks the dataset to fill the collection through
 * InitFieldDefs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The field definitions of a dataset (or the child definitions of an object field def).</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TFieldDefs : TDefCollection
	{
		internal TFieldDef FParentDef;
		internal bool FHiddenFields;

		public TFieldDefs(MarshalByRefObject AOwner) : base(FindDataSet(AOwner), AOwner, TFieldDef.TFieldDefFactory.ff ?? (__na21253d601aa31a4612b438b)new TFieldDef.TFieldDefFactory())
		{
			FParentDef = AOwner as TFieldDef;
		}

		internal static TDataSet FindDataSet(MarshalByRefObject AOwner)
		{
			// Climbs through parent definitions until it reaches a collection with no parent, and
			// returns that collection's dataset. Returns null when the owner is not a definition
			// or a definition sits outside a TFieldDefs.
			TFieldDef def = AOwner as TFieldDef;
			while (def != null)
			{
				TFieldDefs defs = def.Collection as TFieldDefs;
				if (defs == null)
				{
					return null;
				}
				if (defs.FParentDef == null)
				{
					return defs.DataSet;
				}
				def = defs.FParentDef;
			}
			return null;
		}

		public TFieldDefs(TDataSet ADataSet) : base(ADataSet, null, TFieldDef.TFieldDefFactory.ff ?? (__na21253d601aa31a4612b438b)new TFieldDef.TFieldDefFactory())
		{
		}

		static TFieldDefs()
		{
			// Makes sure the Db class constructor has run before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public new TFieldDef get_Items(int Index)
		{
			return (TFieldDef)GetItem(Index);
		}

		public new TFieldDef this[int Index]
		{
			get { return (TFieldDef)GetItem(Index); }
			set { SetItem(Index, value); }
		}

		public TFieldDef ParentDef
		{
			get { return FParentDef; }
		}

		public bool HiddenFields
		{
			get { return FHiddenFields; }
			// Clearing Updated makes the next Update read the definitions again.
			set { FHiddenFields = value; Updated = false; }
		}

		public TFieldDef AddFieldDef()
		{
			return (TFieldDef)Add();
		}

		public void Add(string Name, TFieldType DataType, int Size, bool Required)
		{
			// An empty name is reported through DatabaseError before any definition is added.
			if (Name.Length == 0)
			{
				Db.DatabaseError(TDataSet.ResStr(DBConsts.SFieldNameMissing), DataSet);
			}
			// The update bracket stays balanced even when a property setter throws.
			BeginUpdate();
			try
			{
				TFieldDef def = AddFieldDef();
				def.Name = Name;
				def.DataType = DataType;
				def.Size = Size;
				def.Required = Required;
			}
			finally
			{
				EndUpdate();
			}
		}

		public void Add(string Name, TFieldType DataType, int Size)
		{
			Add(Name, DataType, Size, false);
		}

		public void Add(string Name, TFieldType DataType)
		{
			Add(Name, DataType, 0, false);
		}

		public new TFieldDef Find(string Name)
		{
			// Unlike FindOrNull, a missing name is reported through DatabaseErrorFmt.
			TFieldDef result = (TFieldDef)base.Find(Name);
			if (result == null)
			{
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SFieldNotFound), new object[] { Name }, DataSet);
			}
			return result;
		}

		internal TFieldDef FindOrNull(string Name)
		{
			return (TFieldDef)base.Find(Name);
		}

		/// <summary>Reads the definitions from the dataset (InitFieldDefs) unless they are current.</summary>
		public void Update()
		{
			if (DataSet != null)
			{
				// Nothing happens for a collection without a dataset.
				UpdateDefs(new TDefUpdateMethod(DataSet.InitFieldDefs));
			}
		}

		[CLSCompliant(false), ComVisible(false)]
		public class FieldDefsFactory : DefCollectionFactory
		{
			static FieldDefsFactory()
			{
				fx = new FieldDefsFactory();
			}

			public FieldDefsFactory()
			{
				FInstanceTypeHandle = typeof(TFieldDefs).TypeHandle;
				FClassParent = fd;
			}
		}
	}
}
