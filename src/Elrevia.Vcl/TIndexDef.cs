/*
 * Holds one index definition as strings of field names plus TIndexOptions, and stores each null
 * string as empty. Setters that change the shape of the index call Changed(false) so the owning
 * collection hears of the change; Source and GroupingLevel do not. The nested factory builds items
 * for a collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>An index definition: the fields it orders by and its options.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TIndexDef : TNamedItem
	{
		internal string FFields = "";
		internal string FDescFields = "";
		internal string FCaseInsFields = "";
		internal string FExpression = "";
		internal string FSource = "";
		internal TIndexOptions FOptions;
		internal int FGroupingLevel;

		public TIndexDef(TCollection Collection) : base(Collection)
		{
		}

		public TIndexDef(TIndexDefs Owner, string Name, string Fields, TIndexOptions Options) : base(Owner)
		{
			this.Name = Name;
			// A null field list is stored as "", matching the property setters.
			FFields = Fields ?? "";
			FOptions = Options;
		}

		static TIndexDef()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public string Fields
		{
			get { return FFields; }
			set { FFields = value ?? ""; Changed(false); }
		}

		public string DescFields
		{
			get { return FDescFields; }
			set { FDescFields = value ?? ""; Changed(false); }
		}

		public string CaseInsFields
		{
			get { return FCaseInsFields; }
			set { FCaseInsFields = value ?? ""; Changed(false); }
		}

		public string Expression
		{
			get { return FExpression; }
			set { FExpression = value ?? ""; Changed(false); }
		}

		public string Source
		{
			get { return FSource; }
			set { FSource = value ?? ""; }
		}

		public TIndexOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; Changed(false); }
		}

		public int GroupingLevel
		{
			get { return FGroupingLevel; }
			set { FGroupingLevel = value; }
		}

		public string FieldExpression
		{
			// With ixExpression set this is Expression, otherwise the field list; for example,
			// Fields "NAME;CITY" without ixExpression gives "NAME;CITY".
			get { return (FOptions & TIndexOptions.ixExpression) != 0 ? FExpression : FFields; }
		}

		public override void Assign(MarshalByRefObject ASource)
		{
			TIndexDef source = ASource as TIndexDef;
			if (source != null)
			{
				Name = source.Name;
				FFields = source.FFields;
				FDescFields = source.FDescFields;
				FCaseInsFields = source.FCaseInsFields;
				FExpression = source.FExpression;
				FOptions = source.FOptions;
				FGroupingLevel = source.FGroupingLevel;
				Changed(false);
				return;
			}
			base.Assign(ASource);
		}

		[CLSCompliant(false), ComVisible(false)]
		public class IndexDefFactory : TNamedItemFactory
		{
			/// <summary>
			/// Created once, by the static constructor.
			/// </summary>
			public static IndexDefFactory fv;

			static IndexDefFactory()
			{
				fv = new IndexDefFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TIndexDef).TypeHandle);
			}

			public IndexDefFactory()
			{
				FInstanceTypeHandle = typeof(TIndexDef).TypeHandle;
				FClassParent = fe;
			}

			/// <summary>
			/// Builds each item through the single-argument constructor, which takes the
			/// collection.
			/// </summary>
			public override object CreateInstance(TCollection Collection)
			{
				return new TIndexDef(Collection);
			}
		}
	}
}
